/*
 * Drives the task search form as a user would. Open inserts a customer's jobs and tasks and shows
 * the form without blocking; ClickTask focuses a job and presses the mouse on one of its task
 * rows; Click presses a named button. Private controls are reached by field name through
 * reflection, and any message boxes the form shows are read and closed with MessageBoxes.Answer.
 * Each test uses its own code as branch, customer and key prefix.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ra.ce.common;
using ra.ce.fin.CargoCareJob;
using Xunit;

namespace CargoCare.Tests
{
    /// <summary>The task search dialog, shown and driven through its own buttons and the task view's MouseDown.</summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class once for each test and calls Dispose afterwards, so every test
        /// gets a new form that is then disposed.
        /// </summary>
        private readonly CC_BLJobTaskSearchForm form = new CC_BLJobTaskSearchForm();

        // Two jobs of customer c (one a week old), one of another customer, with chargeable and other tasks.
        private void Open(string c)
        {
            // The code serves as branch, customer and key prefix, so one test never sees another
            // test's rows.
            Profile.pBranch = c;
            // J1 and J2 fall in the last week, J3 is twenty days old, and X1 belongs to another
            // customer. Only J1 and J2 have a main task. Task N is not chargeable, task H has
            // Doc_ID haul, and J1 has two containers.
            Db.Exec(
                "INSERT INTO JobFile (Job_No, Branch, Bill_To, Trx_Type) VALUES ('" + c + "J1', '" + c + "', '" + c + "', '1'), ('" + c + "J2', '" + c + "', '" + c + "', '2'), " +
                "('" + c + "J3', '" + c + "', '" + c + "', '1'), ('" + c + "X1', '" + c + "', 'OTHER', '1')",
                "INSERT INTO JCombine (Job_No, Sub_Job, Branch, [Date]) VALUES ('" + c + "J1', '00', '" + c + "', DATEADD(day, -2, GETDATE())), " +
                "('" + c + "J2', '00', '" + c + "', DATEADD(day, -1, GETDATE())), ('" + c + "J3', '00', '" + c + "', DATEADD(day, -20, GETDATE())), " +
                "('" + c + "X1', '00', '" + c + "', DATEADD(day, -1, GETDATE()))",
                "INSERT INTO MainTask (JobNo, SubJob, CodeTemplate, Description) VALUES ('" + c + "J1', '00', 'MT', 'Main'), ('" + c + "J2', '00', 'MT', 'Main')",
                "INSERT INTO Task (Act_Code, Branch, Desc1, Chrgable, Sale_Code, Doc_ID) VALUES ('" + c + "A', '" + c + "', 'Declaration', '1', 'SC1', 'K1'), " +
                "('" + c + "B', '" + c + "', 'Inspection', '1', 'SC1', 'K1'), ('" + c + "H', '" + c + "', 'Haulage', '1', 'SC2', 'haul'), ('" + c + "N', '" + c + "', 'Not charged', '0', 'SC3', 'K1')",
                "INSERT INTO SCHDTL (Job_No, Sub_Job, Branch, Act_Code, Desc1, Complete_Date, Amount, Completed_By, MainTask, Retain_Charges, Remark) VALUES " +
                "('" + c + "J1', '00', '" + c + "', '" + c + "A', 'Declaration', '03/05/2026', 150.456, 'AHMAD', 'MT', 10.499, 'Form K1'), " +
                "('" + c + "J1', '00', '" + c + "', '" + c + "B', 'Inspection', NULL, 60, 'AHMAD', 'MT', 0, ''), " +
                "('" + c + "J1', '00', '" + c + "', '" + c + "H', 'Haulage', NULL, 820, 'AHMAD', 'MT', 0, ''), " +
                "('" + c + "J1', '00', '" + c + "', '" + c + "N', 'Not charged', NULL, 5, 'AHMAD', 'MT', 0, ''), " +
                "('" + c + "J2', '00', '" + c + "', '" + c + "A', 'Declaration', NULL, 95, 'SITI', 'MT', 0, '')",
                "INSERT INTO HaulageDB.dbo.ROT_Charges (Job_No, CT_No, [Size], Back_To_Back) VALUES ('" + c + "J1', 'C1', '40HC', '1'), ('" + c + "J1', 'C2', '20GP', '0')");
            form.title = "Billing " + c;
            // The criteria is the customer code whose jobs the form lists.
            form.criteria = c;
            // Show, rather than ShowDialog, lets the test keep running; DoEvents lets the form
            // finish loading before the assertions.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Reads a private field of the form by name; an unknown name makes GetField return null,
        /// and the call then throws.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(CC_BLJobTaskSearchForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The tests use level 0 for the job listing and level 1 for the task rows of the focused
        /// job.
        /// </summary>
        private DataGridView Grid(string name, int level)
        {
            return Field<GridControl>(name).Controls.OfType<DataGridView>().ElementAt(level);
        }

        /// <summary>
        /// Reads each row's bound DataRowView, so the values are the source data, not the cell's
        /// formatted text.
        /// </summary>
        private static string[] Column(DataGridView grid, string field)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[field].ToString()).ToArray();
        }

        // Focuses the job in the listing, then presses the mouse on the task's row in the task view.
        private void ClickTask(string jobNo, string actCode)
        {
            // Setting CurrentCell on the job's row focuses that job, so the task view shows its
            // tasks before the task row is looked up.
            DataGridView jobs = Grid("ugListing", 0), tasks = Grid("ugListing", 1);
            jobs.CurrentCell = jobs.Rows[Array.IndexOf(Column(jobs, "Job_No"), jobNo)].Cells[0];
            Rectangle cell = tasks.GetCellDisplayRectangle(0, Array.IndexOf(Column(tasks, "ACT_CODE"), actCode), false);
            // OnMouseDown is protected, so it is invoked through reflection at a point 3 pixels
            // inside the task's first cell, where the form's MouseDown handler hit-tests the row.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tasks, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 3, cell.Y + 3, 0) });
        }

        private void Click(string button)
        {
            // DoEvents lets anything the click posted run before the test reads the form.
            Field<Button>(button).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void Opening_lists_the_customers_jobs_of_the_last_week_with_their_chargeable_tasks()
        {
            // The listing holds J1 and J2 in date order, but not J3, which is older than a week,
            // nor X1 of another customer. J1's tasks exclude N, which is not chargeable.
            Open("D13");
            Assert.Equal("Billing D13", form.Text);
            Assert.Equal(DateTime.Today.AddDays(-7), Field<DateEdit>("dtFrom").DateTime.Date);
            Assert.Equal(DateTime.Today, Field<DateEdit>("dtTo").DateTime.Date);
            DataGridView jobs = Grid("ugListing", 0);
            Assert.Equal(new[] { "D13J1", "D13J2" }, Column(jobs, "Job_No"));
            Assert.Equal(new[] { "Import", "Export" }, Column(jobs, "Trx_type"));
            Assert.Equal(new[] { "D13A", "D13B", "D13H" }, Column(Grid("ugListing", 1), "ACT_CODE"));
        }

        [Fact]
        public void Filter_reloads_the_listing_for_the_dates_typed()
        {
            Open("D14");
            // A range from 30 to 10 days back takes in only J3.
            Field<DateEdit>("dtFrom").DateTime = DateTime.Today.AddDays(-30);
            Field<DateEdit>("dtTo").DateTime = DateTime.Today.AddDays(-10);
            Click("ButFilter");
            Assert.Equal(new[] { "D14J3" }, Column(Grid("ugListing", 0), "Job_No"));
        }

        [Fact]
        public void Clicking_a_task_fills_the_task_panel_and_a_haulage_task_gets_the_container_remark()
        {
            Open("D15");
            // The amount 150.456 shows as 150.46 and the retained 10.499 as 10.5. The completion
            // date shows day first, and the remark gains a trailing space.
            ClickTask("D15J1", "D15A");
            Assert.Equal("D15J1", Field<TextEdit>("txtJobNo").Text);
            Assert.Equal("D15A", Field<TextEdit>("txtTaskID").Text);
            Assert.Equal("Declaration", Field<TextEdit>("txtTaskDesc").Text);
            Assert.Equal("SC1", Field<TextEdit>("txtSaleCode").Text);
            Assert.Equal("150.46", Field<TextEdit>("txtChargesAmt").Text);
            Assert.Equal("10.5", Field<TextEdit>("txtRetainCharges").Text);
            Assert.Equal("05/03/2026", Field<TextEdit>("txtCompletedDate").Text);
            Assert.Equal("Form K1 ", Field<MemoEdit>("txtRemark").Text);

            // For the haulage task, the remark is replaced by one group per container size joined
            // with ", ", 20FT first. Its NULL completion date leaves the date field empty.
            ClickTask("D15J1", "D15H");
            Assert.Equal("Cont Size:20FT No Of Cont:1, Cont Size:40FT No Of Cont:1 Back to Back  ", Field<MemoEdit>("txtRemark").Text);
            Assert.Equal("", Field<TextEdit>("txtCompletedDate").Text);
        }

        [Fact]
        public void Select_adds_the_shown_task_and_refuses_none_and_a_second_job()
        {
            Open("D16");
            // Before any task is clicked, Select refuses with a message.
            Assert.Equal(new[] { "Please select the job!" }, MessageBoxes.Answer(() => Click("ButSelect")));
            ClickTask("D16J1", "D16A");
            Click("ButSelect");
            Assert.True(form.bSelected);
            // sSelected holds the job number, the sub job, an empty entry, the Trx_Type name and
            // null.
            Assert.Equal(new[] { "D16J1", "00", "", "Import", null }, form.sSelected);
            DataTable selected = form.ds.Tables["SelectedJobTask"];
            // The selected row keeps the full amount 150.456 rather than the two decimals shown,
            // along with the main task and the Doc_ID.
            Assert.Equal("D16A|Declaration|SC1|MT|Main|150.456|K1", string.Join("|", selected.Rows.Cast<DataRow>().Select(r =>
                string.Join("|", r["act_code"], r["act_desc"], r["sale_code"], r["main_taskid"], r["main_taskdescr"], r["amount"], r["doc_id"]))));
            // A task of a second job is refused, and nothing is added.
            ClickTask("D16J2", "D16A");
            Assert.Equal(new[] { "Only can select one job for billing!" }, MessageBoxes.Answer(() => Click("ButSelect")));
            Assert.Equal(1, selected.Rows.Count);
            ClickTask("D16J1", "D16A");
            // This date range drops J1 from the listing, so the focused task is gone and Select
            // again asks for a job.
            Field<DateEdit>("dtTo").DateTime = DateTime.Today.AddDays(-10);
            Click("ButFilter");
            Assert.Equal(new[] { "Please select the job!" }, MessageBoxes.Answer(() => Click("ButSelect")));
            Assert.Equal(1, selected.Rows.Count);
        }

        [Fact]
        public void Remove_takes_the_ticked_tasks_out_and_their_job_once_it_has_none_left()
        {
            Open("D17");
            foreach (string task in new[] { "D17A", "D17B", "D17H" })
            {
                ClickTask("D17J1", task);
                Click("ButSelect");
            }
            DataGridView selected = Grid("gridSelectedList", 0);
            // gridColumn12 is the tick column; rows 0 and 2 are D17A and D17H, in the order they
            // were selected.
            selected.Rows[0].Cells["gridColumn12"].Value = true;
            selected.Rows[2].Cells["gridColumn12"].Value = true;
            Click("ButRemoveSelection");
            Assert.Equal(new[] { "D17B" }, Column(selected, "act_code"));
            // The job stays selected while one of its tasks remains.
            Assert.Equal(1, form.ds.Tables["SelectedJob"].Rows.Count);

            selected.Rows[0].Cells["gridColumn12"].Value = true;
            Click("ButRemoveSelection");
            // Once its last task is gone the job is removed, so a task of J2 is then accepted
            // without any message.
            Assert.Equal(0, form.ds.Tables["SelectedJob"].Rows.Count);
            ClickTask("D17J2", "D17A");
            Assert.Empty(MessageBoxes.Answer(() => Click("ButSelect")));
            Assert.Equal(new[] { "D17J2" }, Column(selected, "job_no"));
        }

        [Fact]
        public void Return_entries_closes_the_dialog_and_hands_back_the_selected_tasks()
        {
            Open("D18");
            ClickTask("D18J1", "D18A");
            Click("ButSelect");
            ClickTask("D18J1", "D18H");
            Click("ButSelect");
            // ButAddSelected hides the form and leaves the chosen tasks in dtSelected, in
            // selection order.
            Click("ButAddSelected");
            Assert.False(form.Visible);
            Assert.Equal(new[] { "D18A", "D18H" }, form.dtSelected.Rows.Cast<DataRow>().Select(r => r["act_code"].ToString()));
        }
    }
}
