using System;
using System.Data;
using System.Windows.Forms;
using ra.ce.common;
using ra.ce.fin.CargoCareJob;

namespace BillingScreen
{
    /// <summary>
    /// Does the billing screen's part: opens the task search dialog for the customer given on the
    /// command line, then prints what the dialog hands back.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Profile.pBranch = "KUL";
            CC_BLJobTaskSearchForm frm = new CC_BLJobTaskSearchForm();
            frm.title = "Billing - Select CargoCare Job Tasks";
            frm.criteria = args.Length > 0 ? args[0] : "";
            frm.ShowDialog();

            Console.WriteLine("bSelected: " + frm.bSelected);
            Console.WriteLine("sSelected: " + (frm.sSelected == null ? "" : string.Join(" | ", frm.sSelected)));
            foreach (DataRow dr in frm.dtSelected.Rows)
            {
                Console.WriteLine(string.Join(" | ", dr.ItemArray));
            }
        }
    }
}
