-- Example data for the billing screen example: two customers' jobs of the last few days in branch KUL.
USE CargoCare
GO
INSERT INTO JobFile (Job_No, Branch, Bill_To, Open_Date, Ref_No, Good_Desc1, Trpt_Mode, Trx_Type) VALUES
    ('KUL-J1001', 'KUL', 'CUST01', DATEADD(day, -3, GETDATE()), 'PO-7781', 'MACHINE PARTS', '1', '1'),
    ('KUL-J1002', 'KUL', 'CUST01', DATEADD(day, -2, GETDATE()), 'PO-7790', 'OFFICE FURNITURE', '3', '2'),
    ('KUL-J2001', 'KUL', 'CUST02', DATEADD(day, -1, GETDATE()), 'SO-1202', 'TEXTILES', '1', '2');
INSERT INTO JCombine (Job_No, Sub_Job, Branch, [Date], Trx_Type) VALUES
    ('KUL-J1001', '00', 'KUL', DATEADD(day, -3, GETDATE()), '1'),
    ('KUL-J1002', '00', 'KUL', DATEADD(day, -2, GETDATE()), '2'),
    ('KUL-J2001', '00', 'KUL', DATEADD(day, -1, GETDATE()), '2');
INSERT INTO MainTask (JobNo, SubJob, CodeTemplate, Description) VALUES
    ('KUL-J1001', '00', 'IMPSEA', 'Import by sea'),
    ('KUL-J1002', '00', 'EXPLAND', 'Export by land'),
    ('KUL-J2001', '00', 'EXPSEA', 'Export by sea');
INSERT INTO Task (Act_Code, Branch, Desc1, Chrgable, Sale_Code, Doc_ID) VALUES
    ('CUSTDECL', 'KUL', 'Customs declaration', '1', 'S-CUS', 'K1'),
    ('HAULAGE', 'KUL', 'Container haulage', '1', 'S-HAU', 'HAUL'),
    ('DOCCHECK', 'KUL', 'Document check', '0', 'S-DOC', 'DOC');
INSERT INTO SCHDTL (Job_No, Sub_Job, Branch, Sch_Date, Act_Code, Desc1, Complete_Date, Amount, Completed_By, MainTask, Retain_Charges, Remark) VALUES
    ('KUL-J1001', '00', 'KUL', DATEADD(day, -3, GETDATE()), 'CUSTDECL', 'Customs declaration', DATEADD(day, -2, GETDATE()), 150.456, 'AHMAD', 'IMPSEA', 10.5, 'Form K1'),
    ('KUL-J1001', '00', 'KUL', DATEADD(day, -3, GETDATE()), 'HAULAGE', 'Container haulage', DATEADD(day, -1, GETDATE()), 820, 'AHMAD', 'IMPSEA', 0, ''),
    ('KUL-J1001', '00', 'KUL', DATEADD(day, -3, GETDATE()), 'DOCCHECK', 'Document check', NULL, 0, 'SITI', 'IMPSEA', 0, ''),
    ('KUL-J1002', '00', 'KUL', DATEADD(day, -2, GETDATE()), 'CUSTDECL', 'Customs declaration', DATEADD(day, -1, GETDATE()), 95, 'SITI', 'EXPLAND', 5, 'Form K2'),
    ('KUL-J2001', '00', 'KUL', DATEADD(day, -1, GETDATE()), 'CUSTDECL', 'Customs declaration', NULL, 120, 'LIM', 'EXPSEA', 0, 'Form K2');
GO
USE FinanceDB
GO
INSERT INTO SaleCode (Code, Branch, Act_GLCode) VALUES ('S-CUS', 'KUL', '4100-01'), ('S-HAU', 'KUL', '4200-01'), ('S-DOC', 'KUL', '4300-01');
GO
USE HaulageDB
GO
INSERT INTO ROT_Charges (Job_No, CT_No, [Size], Back_To_Back, HaulageRate, TollsRate, FAFRate, Discount) VALUES
    ('KUL-J1001', 'MSKU1234565', '20GP', '0', 350, 20, 15, 0),
    ('KUL-J1001', 'MSKU7654321', '40HC', '1', 450, 25, 20, 0),
    ('KUL-J1001', 'MSKU1111118', '40HC', '1', 450, 25, 20, 0);
GO
