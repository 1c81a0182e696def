using System;

namespace ReportModule
{
	/// <summary>
	/// Report settings of the running editor.
	/// </summary>
	public class ReportConfig
	{
		/// <summary>The time a report made by hand is made for (the print time dialog).</summary>
		public static DateTime tHandReportTime = DateTime.Now;
	}
}
