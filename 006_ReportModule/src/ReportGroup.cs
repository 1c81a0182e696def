/*
 * Merges and unmerges the rectangular cursor zone of the current table, saving a whole-report undo
 * snapshot before changing any cell. A merge sets every zone cell to cGroup 2, pointing at the
 * top-left cell. It then makes that top-left cell cGroup 1, holding the bottom-right corner. An
 * ungroup resets cGroup to 0 across the zone. Both end with a repaint and the change flag.
 */
using System.Runtime.InteropServices; // For FileStruct
using System.Windows.Forms;
using ReportBasicLib;
using NetTools;

namespace ReportModule
{
	/// <summary>
	/// ReportGroup에 대한 요약 설명입니다.
	/// </summary>
	public class ReportGroup
	{

		public ReportGroup()
		{
		}

		public static void CellGroup(FormReportChild form)
		{
			REPORT_STRUCT rs = form.GetReportStruct();
			// A single-cell cursor has nothing to merge, and no undo entry is recorded.
			if (rs.cursor_x1 == rs.cursor_x2 && rs.cursor_y1 == rs.cursor_y2)
				return;
			TABLE_STRUCT ts = (TABLE_STRUCT)rs.tableBuf[rs.cursor_table];

			// Saving before the edits makes the snapshot hold the pre-merge state.
			if (NetTools.Tools.IsLangKorean())
				ReportEditorUndo.UndoSave(form, "셀 병합");
			else if (Tools.IsLangChinese())
				ReportEditorUndo.UndoSave(form, "合并单元格");
			else
				ReportEditorUndo.UndoSave(form, "Cell Group");

			CELL_STRUCT cs;
			int x1, y1, x2, y2;
			ReportLib.GetCursorZone(rs, out x1, out y1, out x2, out y2);// 아래방향 우측쪽 셀은 itWill이 표시되어 있음.
			for (int y = y1; y <= y2; y++)
			{
				for (int x = x1; x <= x2; x++)
				{
					// Cells are stored row-major: with cell_x 4, cell (1,2) is at index 9.
					cs = (CELL_STRUCT)ts.cellBuf[y * ts.cell_x + x];
					cs.cGroup = 2; // 내부내포셀
					cs.nGroupX = x1;
					cs.nGroupY = y1;
				}
			}
			// The anchor is written after the loop so it overrides the value 2. For zone
			// (1,1)-(3,2), the anchor holds 3,2 and the other cells hold 1,1.
			cs = (CELL_STRUCT)ts.cellBuf[y1 * ts.cell_x + x1];
			cs.cGroup = 1; // 시작셀
			cs.nGroupX = x2;
			cs.nGroupY = y2;

			form.Invalidate();
			form.SetChangeFlag();
		}
		/// <summary>
		/// Sets cGroup to 0 for each cell of the inclusive rectangle, leaving nGroupX and nGroupY
		/// as they were.
		/// </summary>
		static void CellUnGroupExtend(TABLE_STRUCT table, int x1, int y1, int x2, int y2)
		{

			for (int y = y1; y <= y2; y++)
			{
				for (int x = x1; x <= x2; x++)
				{
					CELL_STRUCT cs = (CELL_STRUCT)table.cellBuf[y * table.cell_x + x];
					cs.cGroup = 0;
				}
			}
		}
		public static void CellUnGroup(FormReportChild form)
		{
			REPORT_STRUCT rs = form.GetReportStruct();
			// Returns without an undo entry when the cursor table index is past the last table.
			if (rs.cursor_table >= rs.TableCount)
				return;
			TABLE_STRUCT ts = (TABLE_STRUCT)rs.tableBuf[rs.cursor_table];

			if (NetTools.Tools.IsLangKorean())
				ReportEditorUndo.UndoSave(form, "셀 분리");
			else if (Tools.IsLangChinese())
				ReportEditorUndo.UndoSave(form, "拆分单元格");
			else
				ReportEditorUndo.UndoSave(form, "Cell ungroup");

			CELL_STRUCT cs;
			int x1, y1, x2, y2;
			ReportLib.GetCursorZone(rs, out x1, out y1, out x2, out y2);// 아래방향 우측쪽 셀은 itWill이 표시되어 있음.
			for (int y = y1; y <= y2; y++)
			{
				for (int x = x1; x <= x2; x++)
				{
					// Only cGroup is cleared; the stored group coordinates remain in the cells.
					cs = ReportLib.GetCellStruct(ts, x, y);
					cs.cGroup = 0;
				}
			}

			form.Invalidate();
			form.SetChangeFlag();
		}


	}
}
