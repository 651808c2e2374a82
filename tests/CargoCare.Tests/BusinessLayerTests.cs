/*
 * Checks the CargoCareInfo, RequestPaymentInfo, CustAdvPaymentInfo and ceSqlMethod calls against
 * rows that each test inserts with Db.Exec, then reads back the DataSet table the call filled.
 * Each test gives its rows its own job or branch prefix (B01 to B14), so rows left by other tests
 * do not match its filters. Tests whose results depend on the user's branch set the static
 * Profile.pBranch first. A load that should succeed is wrapped in Assert.True, because each call
 * reports failure by returning false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ra.ce.common;
using ra.ce.fin.CargoCareJob;
using Xunit;

namespace CargoCare.Tests
{
    /// <summary>The business layer's calls against the SQL Server stand-in, each on rows that the test inserts.</summary>
    public class BusinessLayerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with its own
        /// CargoCareInfo and an empty DataSet.
        /// </summary>
        private readonly CargoCareInfo info = new CargoCareInfo();
        /// <summary>
        /// Passed by ref to every load, and each load fills the table it is named, so one test can
        /// keep several tables side by side.
        /// </summary>
        private DataSet ds = new DataSet();

        /// <summary>
        /// Starts from the fields that InitCargoCareJobInfo gives and sets only the job number and
        /// the task id, which stays null when none is passed.
        /// </summary>
        private CargoCareJobFields Job(string jobNo, string taskId = null)
        {
            CargoCareJobFields job = info.InitCargoCareJobInfo();
            job.JobNo = jobNo;
            job.TaskID = taskId;
            return job;
        }

        /// <summary>
        /// Convert.ToString turns a DBNull cell into an empty string, so a missing value reads as
        /// "" rather than throwing.
        /// </summary>
        private string[] Column(string table, string column)
        {
            return ds.Tables[table].Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();
        }

        [Fact]
        public void LoadJobInfo_takes_vessel_and_BLs_by_transport_mode_and_the_traders_by_trx_type()
        {
            // B01S is a sea job (Trpt_Mode 1) and B01L is a land job (Trpt_Mode 3) that also has a
            // Seafile row, so the land result shows whether the sea file is ignored. B01S has two
            // sub jobs, and trader T1 also exists in branch B99.
            Db.Exec(
                "INSERT INTO JobFile (Job_No, Branch, Bill_To, Ref_No, Good_Desc1, Trpt_Mode) VALUES ('B01S', 'B01', 'C1', 'R1', 'PARTS', '1'), ('B01L', 'B01', 'C1', 'R2', 'CHAIRS', '3')",
                "INSERT INTO Seafile (Job_No, Branch, Vessel, Ocean_BL, House_BL, ETA_Date) VALUES ('B01S', 'B01', 'MV ORIENT', 'OBL1', 'HBL1', '12/20/2026'), ('B01L', 'B01', 'NOT A SEA JOB', 'X', 'X', NULL)",
                "INSERT INTO LandFile (Job_No, Branch) VALUES ('B01L', 'B01')",
                "INSERT INTO SMKLand (Job_No, Branch, Ocean_BL, House_BL, ETD) VALUES ('B01L', 'B01', 'LBL1', 'LHB1', '12/05/2026')",
                "INSERT INTO JobSumm (Job_No, Weight, Wt_Unit, Volume, Vol_Unit) VALUES ('B01S', 1200.5, 'KG', 3.2, 'M3')",
                "INSERT INTO JCombine (Job_No, Sub_Job, Branch, Trx_Type, Pack_Type, Pack_Qty, O_Trader, L_Trader) VALUES " +
                "('B01S', '00', 'B01', '1', 'CTN', 10, 'T1', 'T2'), ('B01S', '01', 'B01', '1', 'PLT', 2, 'T1', 'T2'), ('B01L', '00', 'B01', '2', 'PLT', 5, 'T1', 'T2')",
                "INSERT INTO SmkDB.dbo.Package (Code, Desc1) VALUES ('CTN', 'CARTONS'), ('PLT', 'PALLETS')",
                "INSERT INTO SmkDB.dbo.Trader (Branch, Trader, Name) VALUES ('B01', 'T1', 'OVERSEAS CO'), ('B01', 'T2', 'LOCAL SDN BHD'), ('B99', 'T1', 'OTHER BRANCH')");

            // The sea row takes the vessel and both BLs from Seafile and the weight from JobSumm.
            // Package CARTONS and quantity 10 come from sub job 00, not 01. The traders are the
            // ones named in branch B01: with Trx_Type 1, O_Trader is the shipper and L_Trader the
            // consignee. Single proves that the two sub jobs still give one row.
            Assert.True(info.LoadJobInfo(Job("B01S"), "Sea", ref ds));
            DataRow sea = ds.Tables["Sea"].Rows.Cast<DataRow>().Single();
            Assert.Equal("MV ORIENT|OBL1|HBL1|1200.5|KG|CARTONS|10|OVERSEAS CO|LOCAL SDN BHD", string.Join("|",
                sea["Vessel"], sea["Ocean_bl"], sea["house_bl"], sea["Weight"], sea["wt_unit"], sea["pack_type"], sea["pack_qty"], sea["Shipper"], sea["Consignee"]));
            // The ETA is stored as a month-first string and comes back as a DateTime rather than
            // text.
            Assert.Equal(new DateTime(2026, 12, 20), sea["ETA_date"]);

            // The land job's vessel is empty despite its Seafile row, and its BLs come from
            // SMKLand. With Trx_Type 2 the traders swap: L_Trader becomes the shipper and O_Trader
            // the consignee.
            Assert.True(info.LoadJobInfo(Job("B01L"), "Land", ref ds));
            DataRow land = ds.Tables["Land"].Rows.Cast<DataRow>().Single();
            Assert.Equal("|LBL1|LHB1|PALLETS|LOCAL SDN BHD|OVERSEAS CO", string.Join("|",
                land["Vessel"], land["Ocean_bl"], land["house_bl"], land["pack_type"], land["Shipper"], land["Consignee"]));
            // The land row's date column is ETD_date, filled from SMKLand's ETD.
            Assert.Equal(new DateTime(2026, 12, 5), land["ETD_date"]);
        }

        [Fact]
        public void Sub_jobs_are_the_jobs_filed_under_a_CargoCare_job()
        {
            // Only rows whose CC_JobNo matches count, so neither the row with an empty Job_No nor
            // B02C, filed under B02XX, may appear.
            Db.Exec("INSERT INTO JobFile (Job_No, Branch, CC_JobNo) VALUES ('B02A', 'B02', 'B02CC'), ('B02B', 'B02', 'B02CC'), ('', 'B02', 'B02CC'), ('B02C', 'B02', 'B02XX')");
            Assert.True(info.LoadSubJobInfo(Job("B02CC"), "Sub", ref ds));
            Assert.Equal(new[] { "B02A", "B02B" }, Column("Sub", "Job_No").OrderBy(j => j));
            // The filter is a fragment starting with " and" that the call appends to its own where
            // clause; here it selects another CargoCare job number.
            Assert.True(info.LookupSubJobInfo("Lookup", " and cc_jobno = 'B02XX'", ref ds));
            Assert.Equal(new[] { "B02C" }, Column("Lookup", "Job_No"));
        }

        [Fact]
        public void LoadContainerInfo_gives_the_jobs_containers_in_the_users_branch()
        {
            // Containers are limited to Profile.pBranch, so C2, on the same job but in branch
            // B03X, drops out.
            Profile.pBranch = "B03";
            Db.Exec("INSERT INTO JContaine (Job_No, Branch, CT_No, [Size], Seal_No, [Type]) VALUES ('B03J', 'B03', 'C1', '20GP', 'S1', 'DRY'), ('B03J', 'B03X', 'C2', '40HC', 'S2', 'DRY')");
            Assert.True(info.LoadContainerInfo(Job("B03J"), "Ct", ref ds));
            // Skip(2) drops the row's first two columns, leaving container number, size, seal
            // number and type in that order.
            Assert.Equal("C1|20GP|S1|DRY", string.Join("|", ds.Tables["Ct"].Rows.Cast<DataRow>().Single().ItemArray.Skip(2)));
        }

        [Fact]
        public void LookupJobInfo_lists_the_filtered_jobs_by_date_with_trx_type_names()
        {
            // B04X is billed to another customer. B04B's JCombine date is earlier than B04A's, and
            // its Trx_Type is 7 where B04A's is 1.
            Db.Exec("INSERT INTO JobFile (Job_No, Branch, Bill_To, Trx_Type) VALUES ('B04A', 'B04', 'B04C', '1'), ('B04B', 'B04', 'B04C', '7'), ('B04X', 'B04', 'OTHER', '1')",
                "INSERT INTO JCombine (Job_No, Sub_Job, Branch, [Date]) VALUES ('B04A', '00', 'B04', '12/05/2026'), ('B04B', '00', 'B04', '12/03/2026'), ('B04X', '00', 'B04', '12/04/2026')");
            // The caller passes the whole where clause, with JobFile under the alias b.
            Assert.True(info.LookupJobInfo("Jobs", "where b.bill_to = 'B04C'", ref ds));
            // Rows come back in ascending JCombine date order, so B04B precedes B04A.
            Assert.Equal(new[] { "B04B", "B04A" }, Column("Jobs", "Job_No"));
            // Trx_Type codes come back as names: 7 as Forwarding and 1 as Import.
            Assert.Equal(new[] { "Forwarding", "Import" }, Column("Jobs", "Trx_type"));
            Assert.Equal(new DateTime(2026, 12, 3), ds.Tables["Jobs"].Rows[0]["CreateDate"]);
        }

        [Fact]
        public void LoadMainTaskInfo_gives_each_sub_job_once_with_its_trx_type_name()
        {
            // Sub job 00 of B05J has two main tasks, A and B, to show that a sub job appears once
            // however many main tasks it has.
            Db.Exec("INSERT INTO JobFile (Job_No, Branch, Trx_Type) VALUES ('B05J', 'B05', '3'), ('B05K', 'B05', '1')",
                "INSERT INTO MainTask (JobNo, SubJob, CodeTemplate) VALUES ('B05J', '00', 'A'), ('B05J', '00', 'B'), ('B05J', '01', 'A'), ('B05K', '00', 'A')");
            Assert.True(info.LoadMainTaskInfo(Job("B05J"), "Main", ref ds));
            // Trx_Type 3 comes back as T/Shipment, and B05K's main task is left out.
            Assert.Equal(new[] { "00:T/Shipment", "01:T/Shipment" }, ds.Tables["Main"].Rows.Cast<DataRow>().Select(r => r["SubJob"] + ":" + r["Trx_type"]).OrderBy(s => s));
        }

        [Fact]
        public void LoadJobTaskInfo_gives_tasks_of_a_main_task_with_the_products_GL_code()
        {
            // Task B06B is filed under main task XX, which has no MainTask row for this job, so it
            // must not appear. Both tasks use purchase code P6, whose GL code lives in FinanceDB.
            Db.Exec("INSERT INTO JobFile (Job_No, Branch) VALUES ('B06J', 'B06')",
                "INSERT INTO JCombine (Job_No, Sub_Job, Branch) VALUES ('B06J', '00', 'B06')",
                "INSERT INTO MainTask (JobNo, SubJob, CodeTemplate, Description) VALUES ('B06J', '00', 'MT', 'Import by sea')",
                "INSERT INTO Task (Act_Code, Branch, PurchaseCode) VALUES ('B06A', 'B06', 'P6'), ('B06B', 'B06', 'P6')",
                "INSERT INTO SCHDTL (Job_No, Sub_Job, Branch, Act_Code, Desc1, Amount, PurchaseCode, MainTask) VALUES " +
                "('B06J', '00', 'B06', 'B06A', 'Declaration', 12.5, 'P6', 'MT'), ('B06J', '00', 'B06', 'B06B', 'Other main task', 1, 'P6', 'XX')",
                "INSERT INTO FinanceDB.dbo.Product (Code, GL_Code) VALUES ('P6', 'GL-6')");
            // This overload takes a filter that uses S as the SCHDTL alias. The row carries the GL
            // code found through the purchase code, plus the main task's description.
            Assert.True(info.LoadJobTaskInfo("Tasks", " WHERE S.JOB_NO = 'B06J'", ref ds));
            DataRow task = ds.Tables["Tasks"].Rows.Cast<DataRow>().Single();
            Assert.Equal("B06A|GL-6|P6|MT|Import by sea|12.5", string.Join("|", task["ACT_CODE"], task["GL_Code"], task["PurchaseCode"], task["CodeTemplate"], task["MainTaskDesc"], task["AMOUNT"]));
            // The overload that takes job fields narrows the result to task B06A by its TaskID.
            Assert.True(info.LoadJobTaskInfo(Job("B06J", "B06A"), "Task", ref ds));
            Assert.Equal("Declaration|GL-6", string.Join("|", ds.Tables["Task"].Rows.Cast<DataRow>().Select(r => r["DESC1"] + "|" + r["GL_Code"])));
        }

        [Fact]
        public void LoadBLJobTaskInfo_gives_billable_tasks_with_sale_code_GL_code_and_booking_code()
        {
            // Act code B07A exists in both B07 and B07X with different chargeable flags, amounts
            // and sale-code GL codes, so a row from the wrong branch would show 99 or 4999.
            Profile.pBranch = "B07";
            Db.Exec("INSERT INTO JCombine (Job_No, Sub_Job, Branch) VALUES ('B07J', '00', 'B07')",
                "INSERT INTO JobFile (Job_No, Branch) VALUES ('B07J', 'B07')",
                "INSERT INTO MainTask (JobNo, SubJob, CodeTemplate, Description) VALUES ('B07J', '00', 'MT', 'Main')",
                "INSERT INTO Task (Act_Code, Branch, Chrgable, Sale_Code, Doc_ID) VALUES ('B07A', 'B07', '1', 'S7', 'HAUL'), ('B07A', 'B07X', '0', 'S7', 'HAUL')",
                "INSERT INTO SCHDTL (Job_No, Sub_Job, Branch, Act_Code, Amount, MainTask) VALUES ('B07J', '00', 'B07', 'B07A', 30, 'MT'), ('B07J', '00', 'B07X', 'B07A', 99, 'MT')",
                "INSERT INTO FinanceDB.dbo.SaleCode (Code, Branch, Act_GLCode) VALUES ('S7', 'B07', '4107'), ('S7', 'B07X', '4999')");
            // Only the B07 row remains: amount 30, with GL code 4107 from the sale code of the
            // same branch.
            Assert.True(info.LoadBLJobTaskInfo("Tasks", " WHERE Chrgable = '1' AND S.JOB_NO = 'B07J'", ref ds));
            Assert.Equal("B07|S7|4107|30", string.Join(";", ds.Tables["Tasks"].Rows.Cast<DataRow>().Select(r => string.Join("|", r["BRANCH"], r["Sale_Code"], r["GL_Code"], r["AMOUNT"]))));
            // Even without the Chrgable filter, the job-and-task overload returns only the B07
            // row, together with the task's Doc_ID.
            Assert.True(info.LoadBLJobTaskInfo(Job("B07J", "B07A"), "Task", ref ds));
            Assert.Equal("B07|4107|HAUL", string.Join(";", ds.Tables["Task"].Rows.Cast<DataRow>().Select(r => string.Join("|", r["BRANCH"], r["GL_Code"], r["Doc_ID"]))));
        }

        [Fact]
        public void LoadBLHaulageRateGroup_groups_the_containers_by_size_and_back_to_back()
        {
            // Job B08J has two back-to-back 40HC containers at 450 each and one 20GP container at
            // 350; B08K must not be counted.
            Db.Exec("INSERT INTO HaulageDB.dbo.ROT_Charges (Job_No, CT_No, [Size], Back_To_Back, HaulageRate, TollsRate, FAFRate, Discount) VALUES " +
                "('B08J', 'C1', '40HC', '1', 450, 25, 20, 0), ('B08J', 'C2', '40HC', '1', 450, 25, 20, 0), ('B08J', 'C3', '20GP', '0', 350, 20, 15, 0), ('B08K', 'C4', '20GP', '0', 1, 1, 1, 0)");
            // Each size and back-to-back pair becomes one row: 20GP gives 1 container at 350, and
            // 40HC gives 2 at 2 × 450 = 900. Sizes show as 20 and 40, the 20 group comes first,
            // and only the back-to-back remark ends with " Back to Back ".
            Assert.True(info.LoadBLHaulageRateGroup(Job("B08J"), "Haulage", ref ds));
            Assert.Equal(new[] { "1|20|350|Cont Size:20FT No Of Cont:1", "2|40|900|Cont Size:40FT No Of Cont:2 Back to Back " },
                ds.Tables["Haulage"].Rows.Cast<DataRow>().Select(r => string.Join("|", r["No_Of_CT"], r["CT_Size"], r["HaulageRate"], r["Remark"])));
        }

        [Fact]
        public void Pending_payment_requests_and_their_jobs_are_those_with_an_unpaid_amount()
        {
            // R1 of B09J has 150 requested and 90 paid, and R2 of B09K is fully paid. An unpaid R1
            // in branch B09X differs only in its branch.
            Profile.pBranch = "B09";
            Db.Exec("INSERT INTO JobFile (Job_No, Branch, Trx_Type) VALUES ('B09J', 'B09', '2'), ('B09K', 'B09', '1')",
                "INSERT INTO RequestPaymentHdr (Job_No, Branch, Request_No, Is_Approved) VALUES ('B09J', 'B09', 'R1', 1), ('B09K', 'B09', 'R2', 0), ('B09J', 'B09X', 'R1', 0)",
                "INSERT INTO RequestPaymentItm (Job_No, Branch, Request_No, Request_Amt, Paid_Amt) VALUES " +
                "('B09J', 'B09', 'R1', 100, 40), ('B09J', 'B09', 'R1', 50, 50), ('B09K', 'B09', 'R2', 80, 80), ('B09J', 'B09X', 'R1', 70, 0)");
            // Only R1 in branch B09 is pending, and the column totalPaidamt holds the unpaid
            // remainder, 150 − 90 = 60.
            Assert.True(RequestPaymentInfo.LoadPendingPaymentTables("Pending", "", ref ds));
            Assert.Equal("B09J|R1|60|True", string.Join(";", ds.Tables["Pending"].Rows.Cast<DataRow>().Select(r => string.Join("|", r["job_no"], r["request_no"], r["totalPaidamt"], r["is_approved"]))));
            // The pending jobs list gives B09J alone, with Trx_Type 2 shown as Export; B09K drops
            // out because its request is fully paid.
            Assert.True(RequestPaymentInfo.LoadPendingPaymentJobInfo("PendingJobs", "", ref ds));
            Assert.Equal("B09J|Export", string.Join(";", ds.Tables["PendingJobs"].Rows.Cast<DataRow>().Select(r => r["job_no"] + "|" + r["trx_type"])));
        }

        [Fact]
        public void LoadRequestPayment_gives_one_requests_header_and_items()
        {
            // Two requests share job B10J, so each load has to match both the request number and
            // the job number.
            Profile.pBranch = "B10";
            Db.Exec("INSERT INTO RequestPaymentHdr (Job_No, Branch, Request_No) VALUES ('B10J', 'B10', 'R1'), ('B10J', 'B10', 'R2')",
                "INSERT INTO RequestPaymentItm (Job_No, Branch, Request_No, Act_Code) VALUES ('B10J', 'B10', 'R1', 'A'), ('B10J', 'B10', 'R1', 'B'), ('B10J', 'B10', 'R2', 'C')");
            // The arguments are request number, job number, then table name.
            Assert.True(RequestPaymentInfo.LoadRequestPaymentHdr("R1", "B10J", "Hdr", ref ds));
            Assert.Equal(new[] { "R1" }, Column("Hdr", "Request_No"));
            Assert.True(RequestPaymentInfo.LoadRequestPaymentItm("R1", "B10J", "Itm", ref ds));
            Assert.Equal(new[] { "A", "B" }, Column("Itm", "Act_Code").OrderBy(a => a));
        }

        [Fact]
        public void Customer_advance_payments_give_unpaid_OC_amounts_and_the_balance_per_task()
        {
            // OC1 has task B11T at 100 × rate 1.5 with 20 received, and task B11U at 50 × 1 with a
            // NULL receipt and no Task row. OC2 is marked Paid.
            Db.Exec("INSERT INTO Task (Act_Code, Branch, Desc1, Sale_Code) VALUES ('B11T', 'B11', 'Freight', 'S11')",
                "INSERT INTO OC_Header (Job_No, Branch, Cust_Code, OC_Ref_No, Task_ID, Amt, Rate, Amt_Rec, Paid) VALUES " +
                "('B11J', 'B11', 'B11C', 'OC1', 'B11T', 100, 1.5, 20, 0), ('B11J', 'B11', 'B11C', 'OC1', 'B11U', 50, 1, NULL, NULL), ('B11J', 'B11', 'B11C', 'OC2', 'B11T', 10, 1, 0, 1)");
            // This call takes no table name, and its result is read from OCHEADER. OC1's amount is
            // 150 + 50 = 200, and OC2, being paid, is left out.
            Assert.True(CustAdvPaymentInfo.LoadAdvPaymentHdr(" and cust_code = 'B11C'", ref ds));
            Assert.Equal("OC1|200", string.Join(";", ds.Tables["OCHEADER"].Rows.Cast<DataRow>().Select(r => r["oc_ref_no"] + "|" + r["amount"])));
            // Each item's amtbal is amount × rate less the amount received: 150 − 20 = 130 for
            // B11T, and 50 for B11U, whose NULL receipt counts as nothing. B11U has no Task row,
            // so its desc1 and sale_code are empty.
            Assert.True(CustAdvPaymentInfo.LoadAdvPaymentItm("B11J", "OC1", "OcItm", ref ds));
            Assert.Equal(new[] { "B11T|130|Freight|S11", "B11U|50||" },
                ds.Tables["OcItm"].Rows.Cast<DataRow>().Select(r => string.Join("|", r["task_id"], r["amtbal"], r["desc1"], r["sale_code"])).OrderBy(s => s));
        }

        [Fact]
        public void A_rejected_query_gives_false_and_the_servers_message_in_the_error_box()
        {
            // Starts true, so the assert below proves the call itself returned false.
            bool loaded = true;
            // The call reports its failure in a message box; Answer closes that box so the test
            // does not block on it.
            var boxes = MessageBoxes.Answer(() => loaded = info.LookupJobInfo("Jobs", "where b.no_such_column = 1", ref ds));
            Assert.False(loaded);
            // Exactly one box is shown, and it carries the server's own error text.
            Assert.Contains("no such column: b.no_such_column", Assert.Single(boxes));
        }

        [Fact]
        public void OpenTable_replaces_the_rows_the_table_held()
        {
            Db.Exec("INSERT INTO JobFile (Job_No, Branch) VALUES ('B13A', 'B13'), ('B13B', 'B13')");
            const string sql = "select Job_No from JobFile where Branch = 'B13'";
            Assert.True(ceSqlMethod.sqlWork.OpenTable("Jobs", sql, ref ds));
            Assert.True(ceSqlMethod.sqlWork.OpenTable("Jobs", sql, ref ds));
            // Two rows, not four, because each fill clears the table's old rows first.
            Assert.Equal(2, ds.Tables["Jobs"].Rows.Count);
        }

        [Fact]
        public void A_stored_procedure_runs_in_the_database_it_is_given()
        {
            Db.Exec("INSERT INTO HaulageDB.dbo.ROT_Charges (Job_No, CT_No, [Size], Back_To_Back) VALUES ('B14J', 'C1', '20GP', '0')");
            // The lambda builds a fresh SqlParameter on every call, because a parameter can belong
            // to only one command's collection at a time.
            Func<string, bool> run = database => ceSqlMethod.sqlWork.OpenTableWithSP_Params(database, "Group", "GetContainerHaulageList", ref ds,
                new[] { new SqlParameter("@JobNo", SqlDbType.NVarChar) { Value = "B14J" } });
            // GetErrorMsg is passed as the assert message, so a failure reports the server's text.
            Assert.True(run("HaulageDB"), ceSqlMethod.sqlWork.GetErrorMsg);
            Assert.Equal(new[] { "Cont Size:20FT No Of Cont:1" }, Column("Group", "Remark"));
            // Running in CargoCare fails because the procedure exists only in HaulageDB.
            Assert.False(run("CargoCare"));
            Assert.Contains("Could not find stored procedure", ceSqlMethod.sqlWork.GetErrorMsg);
            // An unknown database fails when the connection switches to it, and the message names
            // that database.
            Assert.False(run("NoSuchDB"));
            Assert.Contains("NoSuchDB", ceSqlMethod.sqlWork.GetErrorMsg);
        }
    }
}
