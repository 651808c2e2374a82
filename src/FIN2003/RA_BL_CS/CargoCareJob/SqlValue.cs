using System;

namespace ra.ce.fin.CargoCareJob
{
	/// <summary>
	/// Prepares values for use inside quoted SQL string literals.
	/// </summary>
	internal static class SqlValue
	{
		internal static string Escape(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
