/*
 * Reads or writes the text of the cursor cell in the report's cursor table, or gives one display
 * format to each cell of the cursor zone, finding each cell through ReportLib.GetCellStruct.
 */
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// Reads and writes the cursor cell(s) of the current table.
	/// </summary>
	public class SelectedCell
	{
		/// <summary>
		/// Null when cursor_table is at or past TableCount; otherwise the cell at the zone's first
		/// corner (cursor_x1, cursor_y1) only.
		/// </summary>
		static CELL_STRUCT CursorCell(REPORT_STRUCT report)
		{
			if (report.cursor_table >= report.TableCount) return null;
			TABLE_STRUCT table = (TABLE_STRUCT)report.tableBuf[report.cursor_table];
			return ReportLib.GetCellStruct(table, report.cursor_x1, report.cursor_y1);
		}

		/// <summary>
		/// text keeps the value it came in with when no cursor cell is found, which is why it is
		/// passed by ref.
		/// </summary>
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

		/// <summary>Gives every cell of the selection the format.</summary>
		public static void SelectedCellSetFormat(REPORT_STRUCT report, DISPLAY_FORMAT_STRUCT format)
		{
			// An out-of-range cursor table leaves every cell untouched.
			if (report.cursor_table >= report.TableCount) return;
			TABLE_STRUCT table = (TABLE_STRUCT)report.tableBuf[report.cursor_table];
			int x1, y1, x2, y2;
			// Zone bounds are inclusive: x 1..2 with y 3..3 formats two cells, (1,3) and (2,3).
			ReportLib.GetCursorZone(report, out x1, out y1, out x2, out y2);
			for (int y = y1; y <= y2; y++)
				for (int x = x1; x <= x2; x++)
					ReportLib.GetCellStruct(table, x, y).format = format;
		}
	}
}
