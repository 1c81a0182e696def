using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// Reads and writes the cursor cell(s) of the current table.
	/// </summary>
	public class SelectedCell
	{
		static CELL_STRUCT CursorCell(REPORT_STRUCT report)
		{
			if (report.cursor_table >= report.TableCount) return null;
			TABLE_STRUCT table = (TABLE_STRUCT)report.tableBuf[report.cursor_table];
			return ReportLib.GetCellStruct(table, report.cursor_x1, report.cursor_y1);
		}

		public static void SelectedCellGetText(REPORT_STRUCT report, ref string text)
		{
			CELL_STRUCT cell = CursorCell(report);
			if (cell != null) text = cell.text;
		}

		public static void SelectedCellSetText(REPORT_STRUCT report, string text)
		{
			CELL_STRUCT cell = CursorCell(report);
			if (cell != null) cell.text = text;
		}
	}
}
