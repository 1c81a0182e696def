using System;
using System.Collections;

namespace ExcelReportData
{
	/// <summary>What Config\ExcelReport.cfg holds: the codes, the min-list range and the members.</summary>
	[Serializable]
	public class excelReportConfigFile
	{
		public commandCodeStruct code;
		// The range is kept in ticks: Mono's SOAP formatter cannot read a DateTime field back.
		public long minListStartTicks;
		public long minListEndTicks;
		public ArrayList memberArr = new ArrayList();
	}
}
