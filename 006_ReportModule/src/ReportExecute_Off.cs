/*
 * Declares two internal data holders: one pairs a table index with a cell row, the other holds a
 * current page, a total page count and a file name.
 */
using System.Runtime.InteropServices; // For FileStruct
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web.Services.Protocols;
using NetTools;
using ReportBasicLib;

namespace ReportModule
{
	internal class PRINT_PAGE_LIST
	{
		public int table;
		public int cell_y;
	}

	internal class REPORT_EXECUTE_INFO
	{
		public int cur_page;
		public int total_page;
		public string filename;
	}
}
