namespace ra.ce.fin.CargoCareJob
{
	/// <summary>
	/// Summary description for CargoCareJobFields.
	/// </summary>
	
	
	public struct CargoCareJobFields
	{
		public string JobNo;
		public string DocNo;
		public string SourceNo;
		public string TaskID;
	}
}
