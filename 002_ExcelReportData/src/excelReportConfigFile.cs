using System;
using System.Collections;

namespace ExcelReportData
{
	/// <summary>What Config\ExcelReport.cfg holds: the codes, the min-list range and the members.</summary>
	[Serializable]
	public class excelReportConfigFile
	{
		public commandCodeStruct code;
		public DateTime minListStartDt;
		public DateTime minListEndDt;
		public ArrayList memberArr = new ArrayList();
	}
}
