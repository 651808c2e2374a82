/*
 * Loads payment request and customer advance payment data into named tables of a caller's DataSet
 * by building SQL text and passing it to ceSqlMethod.sqlWork.OpenTable. Each method returns true
 * on success, or shows an error box with the helper's last message and returns false. The
 * RequestPaymentInfo queries are limited to the current branch in Profile.pBranch. Any filter
 * argument is appended directly after the fixed WHERE condition, so it must begin with a connector
 * such as " and ".
 */
using System;
using System.Data;
using System.Windows.Forms;
using ra.ce.common;

namespace ra.ce.fin.CargoCareJob
{
	/// <summary>
	/// Summary description for RequestPaymentInfo.
	/// </summary>
    public class RequestPaymentInfo
    {

        public static bool LoadPendingPaymentTables(string TableDatasetName, string filter, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Each request becomes one row whose totalPaidamt column holds the unpaid balance: the
            // rounded sum of requested amounts minus the rounded sum of paid amounts. For example,
            // items requesting 120 and 80 with 150 paid give 50, and the request is kept. With 200
            // paid the balance is 0, and HAVING drops the request.
            string sTable = "Select distinct a.job_no,a.branch,a.request_no,a.request_date,a.due_date, "+ 
                "ROUND(SUM(b.REQUEST_AMT), 2) - ROUND(SUM(b.PAID_AMT), 2)  as totalPaidamt, a.is_approved "+ 
                "from RequestPaymentHdr a " +
                "inner join Requestpaymentitm b on a.branch=b.branch and a.job_no=b.job_no " +
                "and a.request_no=b.request_no "+ 
                "where a.branch='" +SqlValue.Escape(Profile.pBranch)+"' " + filter + " " +
                " GROUP BY a.JOB_NO, a.BRANCH, a.REQUEST_NO, a.REQUEST_DATE, a.DUE_DATE, a.is_approved " +
                " HAVING      (ROUND(SUM(b.REQUEST_AMT), 2) - ROUND(SUM(b.PAID_AMT), 2) > 0) ";

            // Clearing an existing table of the same name removes rows from an earlier load before
            // the query runs. If the table does not exist yet, it is left for OpenTable to create.
            if(ds.Tables.Contains(TableDatasetName))
            {
                ds.Tables[TableDatasetName].Clear();
            }
            
            // On failure the error box is labelled with the method name, and the DataSet may be
            // left with the cleared table.
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.GeneralErr(ceSqlMethod.sqlWork.GetErrorMsg, "LoadPendingPaymentTables");
                return bResult;
            }
            bResult = true;
            return bResult;
        }

        public static bool LoadPendingPaymentJobInfo(string TableDatasetName, string filter, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Numeric transaction codes 1 to 9 are mapped to display labels, and any other code
            // shows as 'Other'. The balance is summed over all request items of a job. A job is
            // listed when its combined balance is above zero, even if some of its individual
            // requests are fully paid.
            string sTable = "Select distinct j.job_no,j.branch,j.open_date, " +
            " trx_type = case j.Trx_Type when '1' then 'Import' " +
            " when '2' then 'Export' " +
            " when '3' then 'T/Shipment' " +
            " when '4' then 'Transit' " +
            " when '5' then 'Local' " +
            " when '6' then 'Warehouse' " +
            " when '7' then 'Forwarding' " +
            " when '8' then 'Bonded' " +
            " when '9' then 'Bonded With' " +
            " else 'Other' end " +
            " from JobFile j inner join RequestPaymentHdr a " +
            " on j.job_no  = a.job_no and j.branch = a.branch " +

            " inner join Requestpaymentitm b on a.branch=b.branch and a.job_no=b.job_no " +
                " and a.request_no=b.request_no "+ 
                " where a.branch='" +SqlValue.Escape(Profile.pBranch)+"' " + filter+
            " GROUP BY j.job_no,j.branch,j.open_date, trx_type " +
            " HAVING      (ROUND(SUM(b.REQUEST_AMT), 2) - ROUND(SUM(b.PAID_AMT), 2) > 0) ";

            if(ds.Tables.Contains(TableDatasetName))
            {
                ds.Tables[TableDatasetName].Clear();
            }
            
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.GeneralErr(ceSqlMethod.sqlWork.GetErrorMsg, "LoadPendingPaymentJobInfo");
                return bResult;
            }
            bResult = true;
            return bResult;
        }

        /// <summary>
        /// Loads every header column for one request and job in the current branch. Both keys are
        /// quote-doubled by SqlValue.Escape before being placed inside the literals.
        /// </summary>
        public static bool LoadRequestPaymentHdr(string RequestNo,string JobNo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            string sTable = "Select * from RequestPaymentHdr "+
            " where branch='" + SqlValue.Escape(Profile.pBranch) + "' and " +
            " request_no = '" + SqlValue.Escape(RequestNo) + "' " + 
            " and job_no ='" + SqlValue.Escape(JobNo) + "'";

            if(ds.Tables.Contains(TableDatasetName))
            {
                ds.Tables[TableDatasetName].Clear();
            }
            
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.GeneralErr(ceSqlMethod.sqlWork.GetErrorMsg, "LoadRequestPaymentHdr");
                return bResult;
            }
            bResult = true;
            return bResult;
        }

        /// <summary>
        /// Same keys and clearing as LoadRequestPaymentHdr, but reads the item rows of that
        /// request.
        /// </summary>
        public static bool LoadRequestPaymentItm(string RequestNo,string JobNo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            string sTable = "Select * from RequestPaymentItm "+
            " where branch='" + SqlValue.Escape(Profile.pBranch) + "' and " +
            " request_no = '" + SqlValue.Escape(RequestNo) + "' " + 
            " and job_no ='" + SqlValue.Escape(JobNo) + "'";

            if(ds.Tables.Contains(TableDatasetName))
            {
                ds.Tables[TableDatasetName].Clear();
            }
            
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.GeneralErr(ceSqlMethod.sqlWork.GetErrorMsg, "LoadRequestPaymentItm");
                return bResult;
            }
            bResult = true;
            return bResult;
        }
    }

	public class CustAdvPaymentInfo
	{
		/// <summary>
		/// Totals amt * rate per job, customer, open date and reference for headers whose paid flag
		/// is null or 0. For example, lines of 100 at rate 1.5 and 20 at rate 1 give 170. The
		/// result always goes to the "OCHEADER" table, which is not cleared first.
		/// </summary>
		public static bool LoadAdvPaymentHdr(string mFilter,ref System.Data.DataSet ds)
		{
			bool bResult = false;
			string sTable = "Select job_no,sum(amt * rate) as amount,cust_code,open_date,oc_ref_no "+
			" from Oc_Header " + 
			" where (paid is null or paid = 0) "+ 
				mFilter +
			" group by job_no,cust_code,open_date,oc_ref_no ";

			if (!ceSqlMethod.sqlWork.OpenTable("OCHEADER", sTable, ref ds))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, "OCHEADER");
				return bResult;
			}
			bResult = true;
			return bResult;
		}

		public static bool LoadAdvPaymentItm(string jobno,string refno,string TableName,ref System.Data.DataSet ds)
		{
			bool bResult = false;
			// Each line is rounded to two places before amt_rec is taken away, with a null amt_rec
			// treated as 0. For example, 100 at rate 1.2 with 20 received leaves 100. The left
			// join keeps lines that have no matching Task, and for those lines desc1 and sale_code
			// are null.
			string sTable = "Select sum(round(amt * rate,2) - isnull(amt_rec,0)) as amtbal,job_no,task_id,oc_ref_no, open_date ," +
                            "Task.desc1, Task.sale_code " +
                            " from OC_HEADER LEFT OUTER JOIN Task " +
                            " ON OC_HEADER.task_id = Task.act_code and OC_HEADER.branch = Task.branch " +
                            " where job_no='" + SqlValue.Escape(jobno) + "' and oc_ref_no = '" + SqlValue.Escape(refno) + "' and (paid<>1 or paid is null) " +
                            " group by job_no,task_id,oc_ref_no, OPEN_DATE, Task.desc1, Task.sale_code";
			if(!ceSqlMethod.sqlWork.OpenTable(TableName,sTable,ref ds))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableName);
				return bResult;
			}
			bResult = true;
			return bResult;
		}
	}
}
