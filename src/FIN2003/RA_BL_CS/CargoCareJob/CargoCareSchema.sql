-- The tables, columns and stored procedure that the CargoCare job billing code reads, in their plainest form.
-- The database names are the App.config settings SmkDB, FinanceDB and HaulageDB; CargoCare is the main database.
CREATE DATABASE CargoCare;
CREATE DATABASE SmkDB;
CREATE DATABASE FinanceDB;
CREATE DATABASE HaulageDB;
GO
USE CargoCare
GO
CREATE TABLE JobFile (Job_No varchar(20), Branch varchar(10), Bill_To varchar(20), Open_Date datetime, Ref_No varchar(30),
    Good_Desc1 varchar(100), Good_Desc2 varchar(100), Trpt_Mode char(1), Trx_Type char(1), CC_JobNo varchar(20));
CREATE TABLE JCombine (Job_No varchar(20), Sub_Job char(2), Branch varchar(10), [Date] datetime, Trx_Type char(1),
    Pack_Type varchar(10), Pack_Qty int, O_Trader varchar(20), L_Trader varchar(20));
CREATE TABLE Seafile (Job_No varchar(20), Branch varchar(10), Vessel varchar(50), Ocean_BL varchar(30), House_BL varchar(30),
    ETA_Date datetime, ETD_Date datetime);
CREATE TABLE LandFile (Job_No varchar(20), Branch varchar(10));
CREATE TABLE SMKLand (Job_No varchar(20), Branch varchar(10), Ocean_BL varchar(30), House_BL varchar(30), ETD datetime);
CREATE TABLE Airfile (Job_No varchar(20), Branch varchar(10));
CREATE TABLE JobSumm (Job_No varchar(20), Weight float, Wt_Unit varchar(5), Volume float, Vol_Unit varchar(5));
CREATE TABLE JContaine (Job_No varchar(20), Branch varchar(10), CT_No varchar(20), [Size] varchar(10), Seal_No varchar(20), [Type] varchar(10));
CREATE TABLE MainTask (JobNo varchar(20), SubJob char(2), CodeTemplate varchar(20), Description varchar(100));
CREATE TABLE Task (Act_Code varchar(20), Branch varchar(10), Desc1 varchar(100), Chrgable char(1), PurchaseCode varchar(20),
    Sale_Code varchar(20), Doc_ID varchar(10));
CREATE TABLE SCHDTL (Job_No varchar(20), Sub_Job char(2), Branch varchar(10), Sch_Date datetime, Act_Code varchar(20),
    Desc1 varchar(100), Complete_Date datetime, Amount float, Completed_By varchar(20), PurchaseCode varchar(20),
    MainTask varchar(20), Retain_Charges float, Remark varchar(255));
CREATE TABLE RequestPaymentHdr (Job_No varchar(20), Branch varchar(10), Request_No varchar(20), Request_Date datetime,
    Due_Date datetime, Is_Approved bit);
CREATE TABLE RequestPaymentItm (Job_No varchar(20), Branch varchar(10), Request_No varchar(20), Act_Code varchar(20),
    Request_Amt float, Paid_Amt float);
CREATE TABLE OC_Header (Job_No varchar(20), Branch varchar(10), Cust_Code varchar(20), Open_Date datetime, OC_Ref_No varchar(20),
    Task_ID varchar(20), Amt float, Rate float, Amt_Rec float, Paid bit);
GO
USE SmkDB
GO
CREATE TABLE Package (Code varchar(10), Desc1 varchar(50));
CREATE TABLE Trader (Branch varchar(10), Trader varchar(20), Name varchar(100));
GO
USE FinanceDB
GO
CREATE TABLE Product (Code varchar(20), GL_Code varchar(20));
CREATE TABLE SaleCode (Code varchar(20), Branch varchar(10), Act_GLCode varchar(20));
GO
USE HaulageDB
GO
CREATE TABLE ROT_Charges (Job_No varchar(20), CT_No varchar(20), [Size] varchar(10), Back_To_Back char(1),
    HaulageRate float, TollsRate float, FAFRate float, Discount float);
GO
-- one row per container group of the job, with the remark that LoadBLHaulageRateGroup builds
CREATE PROCEDURE GetContainerHaulageList @JobNo nvarchar(20)
AS
SELECT Job_No, COUNT(CT_No) AS No_Of_CT, SUBSTRING([Size], 1, 2) AS CT_Size, Back_To_Back,
    SUM(HaulageRate) AS HaulageRate, SUM(TollsRate) AS TollsRate, SUM(FAFRate) AS FAFRate, Discount,
    Remark = 'Cont Size:' + SUBSTRING([Size], 1, 2) + 'FT No Of Cont:' + CAST(COUNT(CT_No) AS varchar(3)) +
    CASE Back_To_Back WHEN '1' THEN ' Back to Back ' ELSE '' END
FROM ROT_Charges
WHERE Job_No = @JobNo
GROUP BY Job_No, [Size], Back_To_Back, Discount
GO
