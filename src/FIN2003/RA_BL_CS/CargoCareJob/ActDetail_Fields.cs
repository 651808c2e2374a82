/*
 * Holds one scheduled activity as a plain value, with field names that follow the SCHDTL columns
 * selected by the task queries in CargoCareInfo.
 */
using System;

namespace ra.ce.fin.CargoCareJob
{
	/// <summary>
	/// Summary description for ActDetail_Fields.
	/// </summary>
	public struct ActDetail_Fields
	{
		/// <summary>
		/// Being a struct, a new value starts with null strings, DateTime.MinValue dates, a false
		/// Status and a zero Rate and Amount until each field is set.
		/// </summary>
		public string Job_No;
		public string Sub_Job;
		public string Branch;
		public System.DateTime Sch_Date;
		public string Act_Code;
		public string Desc1;
		public string Act_Option;
		public string Act_Priority;
		public string Doc_ID;
		public string Doc_Desc;
		public string Assign_TOC;
		public string Assign_To;
		public bool Status;
		public System.DateTime Complete_Date;
		public string Completed_Byc;
		public string Completed_By;
		public string By_User;
		public string ChargeToBill;
		public string Remark;
		public System.DateTime UpdateDate;
        public string Currency;
        public double Rate;
		public double Amount;
		public string PuchaseCode ;
		public string Charge_Type;
		public string OC_Ref_No;
		public string RefNo;
		public string StatusDoc;
        public string MainTask;
        public string Retain_Charges;

	}
}
