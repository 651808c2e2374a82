namespace ra.ce.fin.CargoCareJob
{
	/// <summary>
	/// Summary description for CargoCareTables.
	/// </summary>
	public class CargoCareTables
	{
		public CargoCareTables()
		{
		}
        public static string ActivityDetail =  "SCHDTL";
	}
}
