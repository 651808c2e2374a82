/*
 * Reads cargo care job data into a DataSet supplied by the caller. Each method builds one SELECT
 * string and passes it, with the caller's table name, to ceSqlMethod.sqlWork.OpenTable. It returns
 * true on success; on failure it shows StdMsgBox.OpenTableErr and returns false. Job numbers, task
 * IDs and the profile branch are quoted after SqlValue.Escape doubles any single quote, while
 * filter arguments are appended exactly as given. Other database names come from the SmkDB,
 * FinanceDB and HaulageDB app settings, and InitCargoCareJobInfo returns the key struct these
 * methods read, with its strings blanked.
 */
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using ra.ce.common;

namespace ra.ce.fin.CargoCareJob
{
    /// <summary>
    /// Summary description for CargoCareInfo.
    /// </summary>
    public class CargoCareInfo
    {
        /// <summary>
        /// retrieve information of Job Info from SQL db and store it in the dataset
        /// </summary>
        public bool LoadJobInfo(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // The derived table a unions one row source per transport mode, each tied to JOBFILE
            // by job and branch. Sea files cover TRPT_MODE '1'. Land files cover '3' and use L.ETD
            // as both ETA and ETD. Air files cover '4' and have a blank vessel, blank bills and
            // null dates. Shipper and consignee swap on the Jcombine trx_type: for '1' the shipper
            // is the O trader and the consignee the L trader, for '2' the reverse, and otherwise
            // both are empty. Because d.sub_job = '00' sits in the WHERE clause, a job with no
            // '00' Jcombine row returns no rows.
            string sTable = "Select rtrim(c.Job_No) as Job_No,c.bill_to,C.Open_date, a.Vessel,a.Ocean_bl," +
                "a.house_bl,b.Weight,b.wt_unit,  b.Volume,b.vol_unit,c.Ref_No,a.ETA_date,a.ETD_date,c.Good_Desc1,c.Good_Desc2, " +
                "e.desc1 as pack_type,d.pack_qty ,Shipper = case d.trx_type when '1' then O.O_TraderName when '2' then L.L_TraderName else '' End, " +
                " Consignee = case d.trx_type when '1' then L.L_TraderName when '2' then O.O_TraderName else '' End " +
                " from   JobFile c "+
                "  left outer join (select Seafile.Job_No,Vessel,ocean_bl,house_bl,ETA_date,ETD_date from Seafile  " +
                "INNER JOIN JOBFILE ON SEAFILE.JOB_NO = JOBFILE.JOB_NO and JOBFILE.BRANCH = SEAFILE.BRANCH " +
                "AND JOBFILE.TRPT_MODE = '1' " +
                " where SEAFILE.job_no='" + SqlValue.Escape(JobInfo.JobNo) + "' union " + 
                " select F.Job_No,'' as Vessel,L.ocean_bl,L.house_bl,L.ETD as ETA_date,  L.ETD as ETD_date" +
                " from LandFile F LEFT OUTER JOIN SMKLand L ON F.job_no = L.job_no and  F.branch = L.branch " +
                " INNER JOIN JOBFILE ON F.JOB_NO = JOBFILE.JOB_NO and JOBFILE.BRANCH = F.BRANCH AND " +
                " JOBFILE.TRPT_MODE = '3' " +
                " where F.job_no='" + SqlValue.Escape(JobInfo.JobNo) + "' " +
                " union " +
                " select Airfile.Job_No,'' as Vessel,'' as ocean_bl,'' as house_bl,null as ETA_date, null as ETD_date" +
                " from Airfile   INNER JOIN JOBFILE ON Airfile.JOB_NO = JOBFILE.JOB_NO and JOBFILE.BRANCH = Airfile.BRANCH AND " +
                " JOBFILE.TRPT_MODE = '4' " +
                " where Airfile.job_no='" + SqlValue.Escape(JobInfo.JobNo) + "' " +
                " )   a " +
                "on a.job_no=c.job_no  " +
                "left outer join JobSumm b on c.job_no=b.job_no   " + 
                "left outer join Jcombine d on d.JOB_NO=c.job_no " +
                "left outer join (select code,desc1 from [" + ConfigurationSettings.AppSettings["SmkDB"] + "].[dbo].[Package]) e "+
                " on e.code=d.pack_type " +
                "left outer join (select branch, trader,name as O_TraderName from [" + ConfigurationSettings.AppSettings["SmkDB"] + "].[dbo].[Trader])O " +
                "  on O.trader=d.O_Trader and O.branch = d.branch " +
                " left outer join (select branch, trader,name as L_TraderName from [" + ConfigurationSettings.AppSettings["SmkDB"] + "].[dbo].[Trader])L " +
                " on L.trader=d.L_Trader and L.branch = d.branch " +
                " where c.job_no='" + SqlValue.Escape(JobInfo.JobNo) + "' and c.job_no<>'' and d.sub_job ='00' "; 
            // Failures here are reported under the fixed label "JobWork", not under
            // TableDatasetName as in the other methods.
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, "JobWork");
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        /// <summary>
        /// retrieve the sub jobs of a Job from SQL db and store them in the dataset
        /// </summary>
        public bool LoadSubJobInfo(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Finds sub jobs through their CC_jobno link back to the given job number, with no
            // branch test; the job_no<>'' check drops rows that have an empty job number.
            string sTable = "Select Job_No, cc_jobno from JobFile " +
                            " where CC_jobno='" + SqlValue.Escape(JobInfo.JobNo) + "' and job_no<>'' ";
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        /// <summary>
        /// retrieve information of Container from SQL db and store it in the dataset
        /// </summary>
        public bool LoadContainerInfo(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Containers are limited to the job number and to Profile.pBranch, so the same job
            // number held under another branch yields no rows.
            string sTable = "Select Job_No,branch,ct_no,size,seal_no,type from JContaine " +
                " where job_no='" + SqlValue.Escape(JobInfo.JobNo) + "' and job_no<>'' and branch='" + SqlValue.Escape(Profile.pBranch) + "'";
            
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                return bResult;
            }

            bResult = true;
            return bResult;
        }


        public bool LookupJobInfo(string TableDatasetName,string filter, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // filter is inserted after the join and before ORDER BY, so it must be empty or a
            // complete WHERE clause. Trx_Type codes '1' to '9' become labels, so for example '3'
            // gives 'T/Shipment'. Any other value, including null, gives 'Other'.
            string sTable = "Select a.Job_No, a.SUB_JOB, a.Date as CreateDate, "
            + " Trx_type = case b.Trx_Type when '1' then 'Import'"
            + " when '2' then 'Export'"
            + " when '3' then 'T/Shipment'"
            + " when '4' then 'Transit'"
            + " when '5' then 'Local'"
            + " when '6' then 'Warehouse'"
            + " when '7' then 'Forwarding'"
            + " when '8' then 'Bonded'"
            + " when '9' then 'Bonded With'"
            + " else 'Other' end, a.branch"
            + " from JCOMBINE a inner join JOBFILE b on a.job_no=b.job_no " + filter
            + " order by [Date]";
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        public bool LookupSubJobInfo(string TableDatasetName,string filter, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Here filter follows "where job_no<>'' ", so it must be empty or begin with AND or OR
            // for the statement to remain valid SQL.
            string sTable = "Select Job_No, cc_jobno from JobFile" +
                            " where job_no<>'' " + filter;
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                return bResult;
            }

            bResult = true;
            return bResult;
        }
        public CargoCareJobFields InitCargoCareJobInfo()
        {
            CargoCareJobFields fields =  new CargoCareJobFields();
             
            // Only these three strings are set. TaskID keeps the struct default of null, and
            // SqlValue.Escape passes that null through, so string concatenation in the task
            // queries turns it into an Act_code='' match.
            fields.DocNo = "";
            fields.JobNo = "";
            fields.SourceNo = "";
            return fields;
        }

        /// <summary>
        /// retrieve information of Main Task from SQL db and store it in the dataset
        /// </summary>
        public bool LoadMainTaskInfo(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Grouping by JobNo, SubJob and Trx_Type collapses MainTask rows that share a job and
            // sub job into a single row. That row carries the same Trx_Type labels used by
            // LookupJobInfo.
            string sTable = "SELECT M.JobNo, M.SubJob, " +
                "Trx_type = case b.Trx_Type when '1' then 'Import' " +
                "when '2' then 'Export' " +
                "when '3' then 'T/Shipment' " +
                "when '4' then 'Transit' " +
                "when '5' then 'Local' " +
                "when '6' then 'Warehouse' " +
                "when '7' then 'Forwarding' " +
                "when '8' then 'Bonded' " +
                "when '9' then 'Bonded With' " +
                "else 'Other' end " + 
                "FROM MainTask M " +
                "INNER JOIN JOBFILE b on M.jobno = b.job_no " +

                "WHERE M.JOBNO = '" + SqlValue.Escape(JobInfo.JobNo) + "' "
                 + " GROUP BY M.JobNo, M.SubJob, b.Trx_Type "; 
            
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, "MainTask");
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        /// <summary>
        /// retrieve the job tasks matching the filter from SQL db and store them in the dataset
        /// </summary>
        public bool LoadJobTaskInfo(string TableDatasetName, string mFilter, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // The inner joins keep only SCHDTL rows whose job, sub job and MAINTASK match a
            // MainTask CodeTemplate and whose ACT_CODE and branch match a Task row. GL_Code comes
            // from a left join to the FinanceDB Product table on the purchase code, so it is null
            // when no product matches. mFilter is appended last and must be empty or a WHERE
            // clause, which may use the aliases S, M, T, a and P.
            string sTable = "SELECT S.JOB_NO, S.SUB_JOB, S.BRANCH, S.SCH_DATE, S.ACT_CODE, " +
                  " S.DESC1, S.COMPLETE_DATE, P.GL_Code, S.AMOUNT," +
                  "  S.COMPLETED_BY, T.PurchaseCode, S.MAINTASK, S.RETAIN_CHARGES, CodeTemplate, Description as MainTaskDesc, S.REMARK " +
                  "  FROM SCHDTL S " +
                  " INNER JOIN MainTask M ON S.JOB_NO = M.JOBNO AND S.SUB_JOB = M.SubJob AND " +
                  " S.MAINTASK = CodeTemplate " +
                  " INNER JOIN Task T ON T.ACT_CODE = S.ACT_CODE AND T.BRANCH = S.BRANCH " +
                  " INNER JOIN JCombine a on S.job_no=a.job_no " +
                  " LEFT OUTER JOIN " + ConfigurationManager.AppSettings["FinanceDB"] + ".DBO.Product P " +
                  " on P.code = S.PurchaseCode " + mFilter;
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        /// <summary>
        /// retrieve a task of a Job from SQL db and store it in the dataset
        /// </summary>
        public bool LoadJobTaskInfo(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Uses the same joins as the filter overload, except that a is JOBFILE, and it limits
            // rows to one job number and TaskID. Column order also differs: REMARK is eighth and
            // GL_Code last here, and PurchaseCode comes from SCHDTL rather than Task. Code that
            // reads columns by position must therefore follow whichever overload it called.
            string sTable = "SELECT S.JOB_NO, S.SUB_JOB, S.BRANCH, S.SCH_DATE, S.ACT_CODE, " +
                  " S.DESC1, S.COMPLETE_DATE, S.REMARK, S.AMOUNT," +
                  "  S.COMPLETED_BY, S.PurchaseCode, S.MAINTASK, S.RETAIN_CHARGES, CodeTemplate, Description as MainTaskDesc, P.GL_Code " +
                  "  FROM SCHDTL S " +
                  " INNER JOIN MainTask M ON S.JOB_NO = M.JOBNO AND S.SUB_JOB = M.SubJob AND " +
                  " S.MAINTASK = CodeTemplate " +
                  " INNER JOIN Task T ON T.ACT_CODE = S.ACT_CODE AND T.BRANCH = S.BRANCH " +
                  " INNER JOIN JOBFILE a on S.job_no=a.job_no " +
                  " LEFT OUTER JOIN " + ConfigurationManager.AppSettings["FinanceDB"] + ".DBO.Product P " +
                  " on P.code = S.PurchaseCode " +

                  " WHERE S.job_no ='" + SqlValue.Escape(JobInfo.JobNo) + "' AND S.Act_code='" 
                  + SqlValue.Escape(JobInfo.TaskID) + "'" ;
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                return bResult;
            }

            bResult = true;
            return bResult;
        }

        public bool LoadBLJobTaskInfo(string TableDatasetName, string mFilter, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Unlike LoadJobTaskInfo, GL_Code here is the act_glcode of the FinanceDB SaleCode row
            // matching the task's Sale_Code in the JCombine branch, and it is null when none
            // matches. Otherwise the column order follows the filter overload of LoadJobTaskInfo,
            // with Sale_Code in place of PurchaseCode. mFilter must be empty or a WHERE clause.
            string sTable = 
                "SELECT S.JOB_NO, S.SUB_JOB, S.BRANCH, S.SCH_DATE, S.ACT_CODE, S.DESC1, " +
                " S.COMPLETE_DATE, SC.act_glcode AS GL_Code, S.AMOUNT, S.COMPLETED_BY, T.Sale_Code, " +
                " S.MAINTASK, S.RETAIN_CHARGES, CodeTemplate, Description as MainTaskDesc, S.REMARK " +
                " FROM SCHDTL S " +
                " INNER JOIN MainTask M ON S.JOB_NO = M.JOBNO AND S.SUB_JOB = M.SubJob " +
                " AND " +
                " S.MAINTASK = CodeTemplate " +
                " INNER JOIN Task T ON T.ACT_CODE = S.ACT_CODE AND T.BRANCH = S.BRANCH " +
                 " INNER JOIN JCombine a on S.job_no=a.job_no " +
                " LEFT OUTER JOIN " + ConfigurationManager.AppSettings["FinanceDB"] + ".DBO.SaleCode SC " +
                " on SC.code = T.Sale_Code and SC.branch= a.branch " + mFilter;
                
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);
                
                return bResult;
            }
            
            bResult = true;
            return bResult;
        }

        public bool LoadBLJobTaskInfo(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Adds T.Doc_ID as a final column and limits rows to the given job number, the TaskID
            // and the current Profile.pBranch, so a task held under another branch is not found.
            string sTable =
                "SELECT S.JOB_NO, S.SUB_JOB, S.BRANCH, S.SCH_DATE, S.ACT_CODE, S.DESC1, " +
                " S.COMPLETE_DATE, SC.act_glcode AS GL_Code, S.AMOUNT, S.COMPLETED_BY, T.Sale_Code, " +
                " S.MAINTASK, S.RETAIN_CHARGES, CodeTemplate, Description as MainTaskDesc, S.REMARK " +
                "  , T.Doc_ID " +
                " FROM SCHDTL S " +
                " INNER JOIN MainTask M ON S.JOB_NO = M.JOBNO AND S.SUB_JOB = M.SubJob " +
                " AND " +
                " S.MAINTASK = CodeTemplate " +
                " INNER JOIN Task T ON T.ACT_CODE = S.ACT_CODE AND T.BRANCH = S.BRANCH " +
                " INNER JOIN JCombine a on S.job_no=a.job_no " +
                " LEFT OUTER JOIN " + ConfigurationManager.AppSettings["FinanceDB"] + ".DBO.SaleCode SC " +
                " on SC.code = T.Sale_Code and SC.branch= a.branch " +
                " WHERE S.job_no ='" + SqlValue.Escape(JobInfo.JobNo) + "' AND S.Act_code='" + SqlValue.Escape(JobInfo.TaskID) + "' ANd S.branch ='" + SqlValue.Escape(Profile.pBranch) + "' ";

            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);

                return bResult;
            }

            bResult = true;
            return bResult;
        }
        
        public bool LoadBLHaulageRateGroup(CargoCareJobFields JobInfo, string TableDatasetName, ref System.Data.DataSet ds)
        {
            bool bResult = false;
            // Rows of the HaulageDB ROT_Charges table for the job are grouped by full container
            // size, back-to-back flag and discount. Each group counts its containers and sums the
            // haulage, toll and FAF rates. CT_Size and Remark show only the first two size
            // characters, so two sizes sharing those characters give separate rows with the same
            // CT_Size. For example, three containers of size '40' with Back_To_Back '1' give the
            // Remark 'Cont Size:40FT No Of Cont:3 Back to Back '.
            string sTable = "SELECT  Job_No, COUNT(CT_No) AS No_Of_CT, SUBSTRING([Size], 1, 2) as CT_Size, Back_To_Back, " +
                            " SUM(HaulageRate) as HaulageRate, SUM(TollsRate) as TollsRate, SUM(FAFRate) AS FAFRate, Discount, " +
                            " Remark = 'Cont Size:'+ SUBSTRING([Size], 1, 2)+'FT No Of Cont:'+ CAST(COUNT(CT_No) as varchar(3)) +" +
                            " CASE Back_To_Back " + 
                            " WHEN '1' THEN ' Back to Back ' ELSE '' END " +
                            " FROM " + 
                            ConfigurationManager.AppSettings["HaulageDB"]+ ".dbo.ROT_Charges " +
                            " WHERE Job_No ='" + SqlValue.Escape(JobInfo.JobNo) + "' " + 
                            " GROUP BY  Job_No, [Size], Back_To_Back, Discount " ;
            if (!ceSqlMethod.sqlWork.OpenTable(TableDatasetName, sTable, ref ds))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlWork.GetErrorMsg, TableDatasetName);

                return bResult;
            }
            bResult = true;
            return bResult;
        }
    }
}
