using System;

namespace ExcelReportData
{
	/// <summary>The settings of the report job in hand, kept in BasicRptTool.reportConfig.</summary>
	public class reportConfigStruct
	{
		/// <summary>The characters a command may start with; the separator is taken from the same table.</summary>
		public char[] cStartCode;
		public commandCodeStruct code = new commandCodeStruct();
		public string filename = "";
		public string sheetName = "";
		/// <summary>The work project; templates are under path\ExcelReport.</summary>
		public string path = "";
		public DateTime dt;
		public DateTime minListStartDt;
		public DateTime minListEndDt;
		public bool bPrintFileExist;
		public bool bExcelProgramClose;
		public bool bAutoSaveExist;
		public bool bOpenFileExist;
	}
}
