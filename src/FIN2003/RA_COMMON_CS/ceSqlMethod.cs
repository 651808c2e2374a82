using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common
{
	/// <summary>
	/// The shared SQL Server worker: fills DataSet tables from queries and stored procedures.
	/// The connection string is the calling program's App.config setting "ConnectionString".
	/// </summary>
	public class ceSqlMethod
	{
		public static ceSqlMethod sqlWork = new ceSqlMethod();
		private string sErrorMsg = "";

		/// <summary>
		/// the message of the last failed call
		/// </summary>
		public string GetErrorMsg
		{
			get { return sErrorMsg; }
		}

		/// <summary>
		/// run the query and replace the rows of ds.Tables[TableName] with its result
		/// </summary>
		public bool OpenTable(string TableName, string sSql, ref DataSet ds)
		{
			return FillTable(null, TableName, new SqlCommand(sSql), ds);
		}

		/// <summary>
		/// run the stored procedure in the given database and replace the rows of ds.Tables[TableName] with its result
		/// </summary>
		public bool OpenTableWithSP_Params(string Database, string TableName, string ProcName, ref DataSet ds, SqlParameter[] Params)
		{
			SqlCommand cmd = new SqlCommand(ProcName);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.AddRange(Params);
			return FillTable(Database, TableName, cmd, ds);
		}

		private bool FillTable(string Database, string TableName, SqlCommand cmd, DataSet ds)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
				{
					conn.Open();
					if (!string.IsNullOrEmpty(Database))
					{
						conn.ChangeDatabase(Database);
					}
					cmd.Connection = conn;
					if (ds.Tables.Contains(TableName))
					{
						ds.Tables[TableName].Clear();
					}
					new SqlDataAdapter(cmd).Fill(ds, TableName);
				}
				sErrorMsg = "";
				return true;
			}
			catch (Exception ex)
			{
				sErrorMsg = ex.Message;
				return false;
			}
		}
	}
}
