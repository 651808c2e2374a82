/*
 * Lets the user pick chargeable tasks of one job for billing and hands them back through public
 * fields. On load and on each filter click, job rows and their task rows for the date range (and
 * optional bill-to value) are read into the shared DataSet `ds` and shown as a master-detail grid.
 * A mouse-down on a task row loads its detail into the read-only fields. Select then copies that
 * job and its task detail rows into the SelectedJob and SelectedJobTask tables, which Remove trims
 * and Return Entries exposes as `dtSelected` before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ra.ce.common;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Configuration;


namespace ra.ce.fin.CargoCareJob
{
    public partial class CC_BLJobTaskSearchForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used as the window caption when the form loads.
        /// </summary>
        public string title = "";
        /// <summary>
        /// Bill-to value; when blank, jobs are filtered by date range only.
        /// </summary>
        public string criteria = "";
        /// <summary>
        /// Holds every table the form works with: JobInfo, TaskInfo, TaskDtlInfo, HaulageGroup,
        /// SelectedJob and SelectedJobTask, plus the JobRelation and JobTaskRel relations between
        /// them.
        /// </summary>
        public DataSet ds = new DataSet();
        public CargoCareInfo LoadCargoCareInfo = new CargoCareInfo();
        public CargoCareJobFields CCJobInfo = new CargoCareJobFields();
        /// <summary>
        /// Set to true once Select passes the empty-job and single-job checks.
        /// </summary>
        public bool bSelected = false;
        /// <summary>
        /// After Return Entries this refers to the same SelectedJobTask table held in `ds`, not a
        /// copy.
        /// </summary>
        public DataTable dtSelected = new DataTable();
        private string TrxType = "";
        /// <summary>
        /// Filled by Select: job number, sub job, an empty slot at index 2 and trx type at index 3;
        /// index 4 is never assigned.
        /// </summary>
        public string[] sSelected;

        public CC_BLJobTaskSearchForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the date range must be set before LoadData builds its query, and the
        /// selected tables must exist before Select or Remove use them.
        /// </summary>
        private void frmCargoCareJobList_Load(object sender, EventArgs e)
        {
            this.Text = title;
            // The default range covers the last seven days up to today.
            this.dtFrom.DateTime = DateTime.Today.AddDays(-7);
            this.dtTo.DateTime = DateTime.Today;
            SetUI();
            LoadData();
            AddSeletedTables();

        }
        /// <summary>
        /// The grid's detail level is bound to the relation name "JobRelation", so each JobInfo row
        /// expands to the TaskInfo rows sharing its job_no and sub_job.
        /// </summary>
        private void SetTableRelation()
        {
            // LoadData runs again on every filter click, and adding a relation whose name already
            // exists throws, so the old one is dropped first.
            if (ds.Relations.Contains("JobRelation")) ds.Relations.Remove("JobRelation");

            DataColumn[] dcParent = new DataColumn[2];
            dcParent[0] = ds.Tables["JobInfo"].Columns["job_no"];
            dcParent[1] = ds.Tables["JobInfo"].Columns["sub_job"];

            DataColumn[] dcChild = new DataColumn[2];
            dcChild[0] = ds.Tables["TaskInfo"].Columns["job_no"];
            dcChild[1] = ds.Tables["TaskInfo"].Columns["sub_job"];

            // Passing false creates no constraints, so duplicate job keys or orphan task rows do
            // not cause an error.
            ds.Relations.Add("JobRelation", dcParent, dcChild, false);
        }
        /// <summary>
        /// Set the User Interface
        /// </summary>
        private void SetUI()
        {
            StandardUI.SetBtnPro(ref this.ButFilter, ref ra.ce.common.frmImage.ImgLst16, 0);

        }
        /// <summary>
        /// refreshJob no list based on the keyin date range.
        /// </summary>
        private void LoadData()
        {
            string strCriteria = "";

            if( criteria.ToString().Trim() != "")
            {
                // Single quotes are doubled so a bill-to value containing an apostrophe stays
                // inside the SQL literal.
                strCriteria = "where b.bill_to='" + criteria.ToString().Trim().Replace("'", "''") + "'";
            }

            if (strCriteria.ToString().Trim() != "")
            {
                // Dates are written as MM/dd/yyyy in the query text, even though the editors show
                // dd/MM/yyyy.
                strCriteria += " and a.Date >='" + this.dtFrom.DateTime.ToString("MM/dd/yyyy") + "' and a.Date <='" + this.dtTo.DateTime.ToString("MM/dd/yyyy") + "'";    
            }
            else
            {
                strCriteria = "where a.Date >='" + this.dtFrom.DateTime.ToString("MM/dd/yyyy") + "' and a.Date <='" + this.dtTo.DateTime.ToString("MM/dd/yyyy") + "'";
            }
            string tblName = "JobInfo";
            // If the job lookup fails, the grid keeps whatever it was bound to before.
            if(!LoadCargoCareInfo.LookupJobInfo(tblName,strCriteria, ref ds))
            {
                return;
            }
            // Adds an in-memory boolean column for the grid's Select check box; the check avoids a
            // duplicate-column error when the data is reloaded.
            if(!ds.Tables["JobInfo"].Columns.Contains("SELECT"))
            {
                ds.Tables["JobInfo"].Columns.Add("SELECT", System.Type.GetType("System.Boolean"));

            }
            // The task query gets its own filter string, limited to chargeable rows, instead of
            // reusing the job filter.
            if (strCriteria != "")
            {
                strCriteria = " WHERE Chrgable = '1' ";
            }
            else
            {
                strCriteria = " AND Chrgable = '1' ";
            }
            tblName = "TaskInfo";
            if (!LoadCargoCareInfo.LoadBLJobTaskInfo(tblName,strCriteria, ref ds))
            {
                return;
            }
            // The relation is rebuilt only after both tables are reloaded, because it binds to
            // their current column objects.
            SetTableRelation();
            this.ugListing.DataSource = this.ds.Tables["JobInfo"];
        }
        /// <summary>
        /// use to refresh task list
        /// </summary>
        private void ButFilter_Click(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// Returns false only when a load fails; an empty TaskDtlInfo still returns true and leaves
        /// the detail fields unchanged.
        /// </summary>
        private bool LoadTaskList()
        {
            bool Success = false;
            if( !LoadCargoCareInfo.LoadBLJobTaskInfo(CCJobInfo,"TaskDtlInfo", ref ds))
            {
                return Success;
            }
            if (ds.Tables["TaskDtlInfo"].Rows.Count > 0)
            {
                // LoadRec reads Remark2, so the column must exist before that call, even for
                // non-haulage rows.
                if( !ds.Tables["TaskDtlInfo"].Columns.Contains("Remark2"))
                {
                    ds.Tables["TaskDtlInfo"].Columns.Add("Remark2", System.Type.GetType("System.String"));
                }
                //If the booking code is HAUL, need to check against the container haulage. So that the remark will tell which container haulage does it refering.
                if (ds.Tables["TaskDtlInfo"].Rows[0]["doc_id"].ToString().ToUpper() == "HAUL")
                {
                    string strCmd = "GetContainerHaulageList";
                    SqlParameter[] sSPParameters = new SqlParameter[1];
                    sSPParameters[0] = new SqlParameter("@JobNo", SqlDbType.NVarChar);
                    sSPParameters[0].Value = this.CCJobInfo.JobNo;

                    // The haulage list comes from a separate connection named in the HaulageDB app
                    // setting.
                    if  (!ceSqlMethod.sqlWork.OpenTableWithSP_Params(ConfigurationManager.AppSettings["HaulageDB"], "HaulageGroup", strCmd, ref ds, sSPParameters))
                    {
                        return Success;
                    }
                    string strRemark="";
                    // Joins all haulage remarks with ", ". For example, "A" and "B" build "A, B,
                    // ", and the trailing two characters are cut below to give "A, B".
                    foreach (DataRow dr in ds.Tables["HaulageGroup"].Rows)
                    {
                        strRemark += dr["Remark"].ToString();
                        strRemark += ", ";

                    }
                    if (strRemark.Length > 0)
                    {
                        strRemark = strRemark.Substring(0, strRemark.Length - 2);
                        // A joined text longer than 70 characters goes into Remark2 and the
                        // original Remark is kept; a shorter one replaces Remark. LoadRec shows
                        // both fields joined by a space.
                        if (strRemark.Length > 70)
                        {
                            ds.Tables["TaskDtlInfo"].Rows[0]["Remark2"] = strRemark;   
                        }
                        else
                        {
                            ds.Tables["TaskDtlInfo"].Rows[0]["Remark"] = strRemark;   
                        }                        
                    }
                }
                // Only the first detail row is shown in the fields.
                LoadRec(ds.Tables["TaskDtlInfo"].Rows[0]);
              }
            Success = true;
            return Success;
        }
        private void ButSelect_Click(object sender, EventArgs e)
        {
            // txtJobNo is filled only by LoadRec, so this also stops a Select before any task has
            // been clicked and TaskDtlInfo loaded.
            if (this.txtJobNo.Text == "")
            {
                MessageBox.Show("Please select the job!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            string strCriteria = "job_no='" + this.txtJobNo.Text.ToString().Trim() + "'" + " AND  SUB_JOB='" + this.txtSubJobNo.Text.ToString().Trim() + "'";
            DataRow[] SerSelectDR = ds.Tables["SelectedJob"].Select(strCriteria);
            // A second, different job is refused while SelectedJob has rows. Selecting the same
            // job again passes and refreshes its tasks.
            if (ds.Tables["SelectedJob"].Rows.Count > 0 && SerSelectDR.Length == 0)
            {
                MessageBox.Show("Only can select one job for billing!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            bSelected = true;
            // Return the selected job number, Sub Job Number and trx type
            this.sSelected = new string[5];
            this.sSelected[0] = this.txtJobNo.Text.ToString().Trim();
            this.sSelected[1] = this.txtSubJobNo.Text.ToString().Trim();
            this.sSelected[2] = "";
            this.sSelected[3] = this.txtTrxType.Text.ToString().Trim();
            // Finds the listing row to copy into SelectedJob; both job number and sub job must
            // match.
            DataRow[] jRow = this.ds.Tables["JobInfo"].Select("job_no ='" + txtJobNo.Text + "' and sub_job='" + txtSubJobNo.Text + "'");
            if (jRow.Length == 0)
            {
                MessageBox.Show("Please select the job!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            AddNewSelectedRow(jRow[0]);
            // The grid is bound only after the first successful Select, because the task table
            // starts empty.
            this.gridSelectedList.DataSource = ds.Tables["SelectedJobTask"];


        }

        private void ButAddSelected_Click(object sender, EventArgs e)
        {
            // The caller gets the live SelectedJobTask table, including its SELECT column.
            dtSelected = ds.Tables["SelectedJobTask"];
            this.Close();
        }
        private void AddSeletedTables()
        {
            // The tables are created on first use and otherwise cleared, so the form starts with
            // an empty selection each time it loads.
            if (!ds.Tables.Contains("SelectedJob"))
            {
                ds.Tables.Add("SelectedJob");
                ds.Tables["SelectedJob"].Columns.Add("job_no");
                ds.Tables["SelectedJob"].Columns.Add("sub_job");
                ds.Tables["SelectedJob"].Columns.Add("CreateDate");
                ds.Tables["SelectedJob"].Columns.Add("trx_type");
                // Every column except SELECT is added without a type, so it holds strings; amount
                // is stored as text here.
                ds.Tables["SelectedJob"].Columns.Add("SELECT", System.Type.GetType("System.Boolean"));


            }
            else ds.Tables["SelectedJob"].Clear();

            if (!ds.Tables.Contains("SelectedJobTask"))
            {
                ds.Tables.Add("SelectedJobTask");
                ds.Tables["SelectedJobTask"].Columns.Add("job_no");
                ds.Tables["SelectedJobTask"].Columns.Add("sub_job");
                ds.Tables["SelectedJobTask"].Columns.Add("trx_type");
                ds.Tables["SelectedJobTask"].Columns.Add("act_code");
                ds.Tables["SelectedJobTask"].Columns.Add("act_desc");
                ds.Tables["SelectedJobTask"].Columns.Add("sale_code");
                ds.Tables["SelectedJobTask"].Columns.Add("main_taskid");
                ds.Tables["SelectedJobTask"].Columns.Add("main_taskdescr");
                ds.Tables["SelectedJobTask"].Columns.Add("amount");
                ds.Tables["SelectedJobTask"].Columns.Add("gl_code");
                ds.Tables["SelectedJobTask"].Columns.Add("doc_id");
                ds.Tables["SelectedJobTask"].Columns.Add("SELECT", System.Type.GetType("System.Boolean"));


            }
            else ds.Tables["SelectedJobTask"].Clear();

            // ButRemoveSelection_Click walks this relation to find jobs left without tasks.
            if (ds.Relations.Contains("JobTaskRel"))
                ds.Relations.Remove("JobTaskRel");

            DataColumn[] dcParent = new DataColumn[2];
            dcParent[0] = ds.Tables["SelectedJob"].Columns["job_no"];
            dcParent[1] = ds.Tables["SelectedJob"].Columns["sub_job"];

            DataColumn[] dcChild = new DataColumn[2];
            dcChild[0] = ds.Tables["SelectedJobTask"].Columns["job_no"];
            dcChild[1] = ds.Tables["SelectedJobTask"].Columns["sub_job"];

            ds.Relations.Add("JobTaskRel", dcParent, dcChild, false);

        }
        /// <summary>
        /// Pass the job info to the selected table
        /// </summary>
        /// <param name="dRow"></param>
        /// <returns></returns>
        private bool AddNewSelectedRow(DataRow dRow)
        {
            // Copies one job into SelectedJob if it is not there yet, then adds or updates its
            // task rows from TaskDtlInfo, using ACT_CODE to match.
            bool Success = true;
            try
            {
                DataRow[] selJob = null;
                DataRow[] seljobTask = null;
                DataRow[] jTaskRow = null;
                DataRow selJobTask = null;
                //check whether job is exist in the selected job table, if not found, then add it into the select job table.
                string criteria = "job_no='" + dRow["job_no"].ToString().Trim() + "' and  sub_job='" + dRow["sub_job"].ToString().Trim() + "'";
                selJob = ds.Tables["SelectedJob"].Select(criteria);

                if (selJob.Length == 0)
                {
                    // ImportRow copies the listing row's values into the columns whose names
                    // match; the listing row's tick is then cleared.
                    ds.Tables["SelectedJob"].ImportRow(dRow);
                    dRow["SELECT"] = false;

                }
                // Only the detail rows loaded by the last task click are available here.
                jTaskRow = ds.Tables["TaskDtlInfo"].Select(criteria);

                if (jTaskRow.Length > 0)
                {

                    for (int i = 0; i < jTaskRow.Length; i++)
                    {
                        //check if the Task record id exist in the Selected job task table, if not found, then added into the task table.
                        seljobTask = ds.Tables["SelectedJobTask"].Select(criteria + " AND ACT_CODE ='" + jTaskRow[i]["ACT_CODE"].ToString().Trim() + "'");
                        if (seljobTask.Length == 0)
                        {
                            selJobTask = ds.Tables["SelectedJobTask"].NewRow();
                            selJobTask["job_no"] = dRow["job_no"];
                            selJobTask["sub_job"] = dRow["sub_job"];
                            sSelected[0] = dRow["job_no"].ToString().Trim();
                            sSelected[1] = dRow["sub_job"].ToString().Trim();
                        }
                        else
                        {
                            selJobTask = seljobTask[0];
                        }
                        // These fields are written for new and existing rows alike; only new rows
                        // are added to the table below.
                        selJobTask["trx_type"] = dRow["trx_type"];
                        selJobTask["act_code"] = jTaskRow[i]["ACT_CODE"];
                        selJobTask["act_desc"] = jTaskRow[i]["DESC1"];
                        selJobTask["sale_code"] = jTaskRow[i]["Sale_Code"];
                        selJobTask["main_taskid"] = jTaskRow[i]["CodeTemplate"];
                        selJobTask["main_taskdescr"] = jTaskRow[i]["MainTaskDesc"];
                        selJobTask["amount"] = jTaskRow[i]["amount"];
                        selJobTask["gl_code"] = jTaskRow[i]["gl_code"];
                        selJobTask["doc_id"] = jTaskRow[i]["doc_id"];
                        if (seljobTask.Length == 0)
                        {
                            ds.Tables["SelectedJobTask"].Rows.Add(selJobTask);
                        }
                    }
                }
                Success = true;
                return Success;

            }
            catch (Exception e)
            {

                // Any exception is shown in a message box instead of being passed to the caller.
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "AddNewSelectedRow");
                return Success;
            }
        }

        /// <summary>
        /// Wired to the detail (task) view, so the sender is the task grid view that was clicked.
        /// </summary>
        private void gridViewTaskInfo_MouseDown(object sender, MouseEventArgs e)
        {

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            // A negative handle means the click hit no data row, such as a header, a group row or
            // empty space.
            if (hit.RowHandle < 0) return;

            DataRow dRow = view.GetDataRow(hit.RowHandle);
            this.CCJobInfo.JobNo = dRow["Job_No"].ToString();
            this.CCJobInfo.TaskID = dRow["ACT_CODE"].ToString();
            // Select the job for get the trx type
            DataRow[] drRows = ds.Tables["JobInfo"].Select("Job_No='" + this.CCJobInfo.JobNo + "'");
            if (drRows.Length > 0)
            {
                txtTrxType.Text = drRows[0]["Trx_type"].ToString().Trim();
            }
            LoadTaskList();
        }

        private void ButRemoveSelection_Click(object sender, EventArgs e)
        {
            // Select returns an array, so rows can be removed inside the loop without changing the
            // collection being walked.
            foreach (DataRow dr in ds.Tables["SelectedJobTask"].Select("[SELECT] = true"))
            {
                ds.Tables["SelectedJobTask"].Rows.Remove(dr);
            }
            // A job stays only while at least one of its task rows remains.
            foreach (DataRow dr in ds.Tables["SelectedJob"].Select())
            {
                if (dr.GetChildRows("JobTaskRel").Length == 0)
                {
                    ds.Tables["SelectedJob"].Rows.Remove(dr);
                }
            }
        }

        /// <summary>
        /// Fill in the value into the control.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool LoadRec(DataRow dr)
        {
            // Resetting first means a field whose value is blank in the row shows the default
            // ("0.00" or empty) and not the previous task's value.
            InitControl();
            double dblAmount = 0;
            double dblmargin = 0;
            bool Success = false;

            txtJobNo.Text = dr["JOB_NO"].ToString();
            txtRemark.Text = dr["REMARK"].ToString() + ' ' + dr["Remark2"].ToString();
            txtAssignTo.Text = dr["COMPLETED_BY"].ToString();

            txtTaskID.Text = dr["ACT_CODE"].ToString();
            txtTaskDesc.Text = dr["DESC1"].ToString();
            txtSaleCode.Text = dr["Sale_Code"].ToString();
            txtSubJobNo.Text = dr["SUB_JOB"].ToString();

            if (dr["AMOUNT"].ToString() != "")
            {
                dblAmount = Convert.ToDouble(dr["AMOUNT"].ToString());

                //	2 decimal places
                dblAmount = System.Math.Round(dblAmount, 2, MidpointRounding.AwayFromZero);
                txtChargesAmt.Text = dblAmount.ToString();
            }

            if (dr["RETAIN_CHARGES"].ToString() != "")
            {
                dblmargin = Convert.ToDouble(dr["RETAIN_CHARGES"].ToString());

                //	2 decimal places
                dblmargin = System.Math.Round(dblmargin, 2, MidpointRounding.AwayFromZero);
                txtRetainCharges.Text = dblmargin.ToString();
            }
            if (dr["COMPLETE_DATE"].ToString() != "")
            {
                // The date is reformatted as dd/MM/yyyy to match the rest of the form.
                DateTime dt = Convert.ToDateTime(dr["COMPLETE_DATE"]);
                txtCompletedDate.Text = dt.ToString("dd/MM/yyyy");
            }
            Success = true;
            return Success;
        }
        /// <summary>
        /// txtTrxType is not reset here; it keeps the value set by the last task click.
        /// </summary>
        private void InitControl()
        {
            txtJobNo.Text = "";
            txtTaskID.Text = "";
            txtTaskDesc.Text = "";
            txtAssignTo.Text = "";
            txtChargesAmt.Text = "0.00";
            txtRetainCharges.Text = "0.00";
            txtRemark.Text = "";
            txtCompletedDate.Text = "";
            txtSaleCode.Text = "";
            txtSubJobNo.Text = "";

        }
    }
}
