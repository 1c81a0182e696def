/*
 * Copies, cuts, clears and pastes rectangular blocks of cells in the cursor table of a report
 * form, using one clipboard held in static fields and shared by every caller. Copy, cut and delete
 * each refill blockCopy row by row and record its width and height in nCopyCellX and nCopyCellY.
 * Paste and paste-into-new-table read those three fields back, so one of the filling methods must
 * run first. Stored cells keep merge coordinates relative to the block's top-left cell, and paste
 * turns them back into table coordinates. Every editing method except copy saves an undo step
 * before it changes cells.
 */
using NetTools;
using ReportBasicLib;

namespace ReportModule
{
    public class ReportCopyPaste
    {

        /// <summary>
        /// Width in cells of the stored block; blockCopy holds nCopyCellX * nCopyCellY cells in
        /// row-major order.
        /// </summary>
        static int nCopyCellX;
        static int nCopyCellY;

        /// <summary>
        /// Stored cells, indexed as nCopyCellX * row + column.
        /// </summary>
        static private System.Collections.ArrayList blockCopy = new System.Collections.ArrayList();

        //--------------------------------------
        // 복제를 위한 유틸리티 수행시에 주어진 셀할
        // 영역이 병합셀일 경우에는 병합된 셀의
        // 영역 좌표를 구한다.
        //--------------------------------------
        static public void CalcSelectedCell(TABLE_STRUCT table, ref int x1, ref int y1, ref int x2, ref int y2)
        {
            CELL_STRUCT cell;

            // The corners are put in order so that the scan below runs from the smaller index to
            // the larger.
            if ( x1 > x2) Tools.Temp( ref x1, ref x2 );
            if ( y1 > y2) Tools.Temp( ref y1, ref y2 );
            int x = x1;
            int y = y1;
            int x2t = x2;
            int y2t = y2;

            // The scan follows the rectangle as it grows, so columns and rows that a moved or
            // widened corner adds are checked too.
            for( int i = y1; i <= y2t; i++)
            {
                for(int j = x; j <= x2t; j++)
                {
                    cell = Tools.CopyObject( table.cellBuf[ table.cell_x * i + j]) as CELL_STRUCT;
                    // For cGroup 1 cells, nGroupX/nGroupY act as a far corner; for cGroup 2 cells
                    // they act as a near corner.
                    if ( cell.cGroup == 1 )
                    {
                        if ( cell.nGroupX > x2t) x2t = cell.nGroupX;
                        if ( cell.nGroupY > y2t) y2t = cell.nGroupY;
                    }
                    else if ( cell.cGroup == 2 )
                    {
                        bool bChange = false;
                        if ( cell.nGroupX < x )
                        {
                            x = cell.nGroupX;
                            bChange = true;
                        }
                        if ( cell.nGroupY < y )
                        {
                            y = cell.nGroupY;
                            bChange = true;
                        }
                        if(bChange)
                        {
                            // After the near corner moves, the scan restarts so the newly covered
                            // rows are checked too; j is set one below x because the loop
                            // increments it, and i is set to y, the new top row.
                            j = x - 1;
                            i = y;
                        }
                    }
                }
            }
            x1 = x;
            y1 = y;
            x2 = x2t;
            y2 = y2t;
        }


        /// <summary>
        /// Unlike cut, paste and delete, copy widens the selection with CalcSelectedCell, so merged
        /// cells that the selection touches are copied whole.
        /// </summary>
        static public void OnEditCopy(FormReportChild form)
        {
            REPORT_STRUCT report = form.GetReportStruct();
            // A cursor past the last table means no table is selected, and nothing is stored.
            if ( report.cursor_table >= report.TableCount) return;

            TABLE_STRUCT table = report.tableBuf[ report.cursor_table] as TABLE_STRUCT;

            int cx = report.cursor_x1;
            int cy = report.cursor_y1;
            int cx2 = report.cursor_x2;
            int cy2 = report.cursor_y2;
            CalcSelectedCell( table, ref cx, ref cy, ref cx2, ref cy2);

            blockCopy.Clear();
            for( int i = cy; i <= cy2; i++)
            {
                for(int j = cx; j <= cx2; j++)
                {
                    CELL_STRUCT cell = Tools.CopyObject( table.cellBuf[ table.cell_x * i + j]) as CELL_STRUCT;
                    // The merge corner is made relative to the block. For example, with cx 2, an
                    // nGroupX of 4 is stored as 2.
                    cell.nGroupX -= cx;
                    cell.nGroupY -= cy;
                    blockCopy.Add( cell);
                }
            }
            // A selection from column 2 to 4 gives a width of 3.
            nCopyCellX = cx2 - cx + 1;
            nCopyCellY = cy2 - cy + 1;
        }

        /// <summary>
        /// This is true after any copy, cut or delete, since each stores at least the one cursor
        /// cell.
        /// </summary>
        static public bool IsPasteEnable()
        {
            if ( blockCopy.Count == 0) return false;
            else return true;
        }

        //--------------------------------------
        // 잘라내기를 수행한다.
        //--------------------------------------
        static public void OnEditCut(FormReportChild form)
        {
            REPORT_STRUCT report = form.GetReportStruct();
            if ( report.cursor_table >= report.TableCount) return;

            TABLE_STRUCT table = report.tableBuf[ report.cursor_table] as TABLE_STRUCT;

            int cx = report.cursor_x1;
            int cy = report.cursor_y1;
            int cx2 = report.cursor_x2;
            int cy2 = report.cursor_y2;
            if ( cx > cx2 ) Tools.Temp( ref cx, ref cx2 );
            if ( cy > cy2 ) Tools.Temp( ref cy, ref cy2 );

            blockCopy.Clear();
            // The undo step is saved before any cell changes, so undo restores the text; its label
            // follows the UI language.
            if( Tools.IsLangKorean()) ReportEditorUndo.UndoSave( form, "잘라내기");
            else if ( Tools.IsLangJapanese()) ReportEditorUndo.UndoSave( form, "切り取り");
            else if ( Tools.IsLangChinese()) ReportEditorUndo.UndoSave( form, "剪切");
            else ReportEditorUndo.UndoSave( form, "Cut");
            for( int i = cy; i <= cy2; i++)
            {
                for(int j = cx; j <= cx2; j++)
                {
                    CELL_STRUCT cell = table.cellBuf[ table.cell_x * i + j] as CELL_STRUCT;
                    // A copy goes to the clipboard before the live cell's text is cleared, so the
                    // clipboard keeps the text; its group coordinates are relative, as in copy.
                    CELL_STRUCT copy = Tools.CopyObject( cell) as CELL_STRUCT;
                    copy.nGroupX -= cx;
                    copy.nGroupY -= cy;
                    blockCopy.Add( copy);
                    cell.text = "";
                }
            }
            nCopyCellX = cx2 - cx + 1;
            nCopyCellY = cy2 - cy + 1;

            form.SetChangeFlag();
            form.Invalidate();
            form.DrawCellInfo( report);
        }

        /// <summary>
        /// The block is placed at the top-left of the selection, whatever the selection's size.
        /// Cells that fall past the table's last row or column are dropped.
        /// </summary>
        static public void OnEditPaste(FormReportChild form)
        {
            if( blockCopy.Count == 0) return;

            REPORT_STRUCT report = form.GetReportStruct();
            if ( report.cursor_table >= report.TableCount) return;

            TABLE_STRUCT table = report.tableBuf[ report.cursor_table] as TABLE_STRUCT;

            CELL_STRUCT cell;
            int index, i, j, k;

            int cx = report.cursor_x1;
            int cy = report.cursor_y1;
            int cx2 = report.cursor_x2;
            int cy2 = report.cursor_y2;
            if ( cx > cx2 ) Tools.Temp( ref cx, ref cx2 );
            if ( cy > cy2 ) Tools.Temp( ref cy, ref cy2 );

            if( Tools.IsLangKorean()) ReportEditorUndo.UndoSave( form, "붙여넣기");
            else if ( Tools.IsLangJapanese()) ReportEditorUndo.UndoSave( form, "貼り付け");
            else if ( Tools.IsLangChinese()) ReportEditorUndo.UndoSave( form, "粘贴");
            else ReportEditorUndo.UndoSave( form, "Paste");

            // j and index walk the stored block while i and k walk the table, and both stop at
            // whichever edge comes first.
            for( j = 0, i = cy; (j<nCopyCellY)&&(i<table.cell_y); j++, i++)
            {
                for(index = 0, k = cx; (index<nCopyCellX)&&(k<table.cell_x); index++, k++)
                {
                    cell = table.cellBuf[ table.cell_x * i + k] as CELL_STRUCT;
                    // The target cell's width and height are kept, so pasting does not change the
                    // table's column and row sizes.
                    int w = cell.width;
                    int h = cell.height;
                    // Indexing with nCopyCellX keeps the row stride when columns are clipped. For
                    // example, a 3-wide block pasted at column 8 of a 10-column table uses stored
                    // columns 0 and 1 of each row and skips column 2.
                    cell = Tools.CopyObject( blockCopy[nCopyCellX * j + index]) as CELL_STRUCT;
                    cell.width = w;
                    cell.height = h;
                    cell.x = k;
                    cell.y = i;
                    cell.nGroupX += cx;
                    cell.nGroupY += cy;
                    // A merge corner that would land past the table is clamped to the last column
                    // or row. For example, relative 2 plus cx 8 gives 10, which becomes 9.
                    if ( cell.nGroupX >= table.cell_x) cell.nGroupX = table.cell_x - 1;
                    if ( cell.nGroupY >= table.cell_y) cell.nGroupY = table.cell_y - 1;
                    table.cellBuf[ table.cell_x * i + k] = cell;
                }
            }
            form.SetChangeFlag();
            form.Invalidate();
            form.DrawCellInfo( report);
        }

        /// <summary>
        /// The text of every selected cell is cleared. The cells' other fields stay as they are.
        /// </summary>
        static public void OnEditDel(FormReportChild form)
        {
            REPORT_STRUCT report = form.GetReportStruct();
            if ( report.cursor_table >= report.TableCount) return;

            TABLE_STRUCT table = report.tableBuf[ report.cursor_table] as TABLE_STRUCT;

            int cx = report.cursor_x1;
            int cy = report.cursor_y1;
            int cx2 = report.cursor_x2;
            int cy2 = report.cursor_y2;
            if ( cx > cx2 ) Tools.Temp( ref cx, ref cx2 );
            if ( cy > cy2 ) Tools.Temp( ref cy, ref cy2 );

            if( Tools.IsLangKorean()) ReportEditorUndo.UndoSave( form, "내용삭제");
            else if ( Tools.IsLangChinese()) ReportEditorUndo.UndoSave( form, "删除内容");
            else ReportEditorUndo.UndoSave( form, "Delete text");

            blockCopy.Clear();
            for( int i = cy; i <= cy2; i++)
            {
                for(int j = cx; j <= cx2; j++)
                {
                    CELL_STRUCT cell = table.cellBuf[ table.cell_x * i + j] as CELL_STRUCT;
                    // The block replaces the clipboard with copies taken after the text is
                    // cleared, so a later paste gives empty cells; group coordinates as in copy.
                    cell.text = "";
                    CELL_STRUCT copy = Tools.CopyObject( cell) as CELL_STRUCT;
                    copy.nGroupX -= cx;
                    copy.nGroupY -= cy;
                    blockCopy.Add( copy);
                }
            }
            nCopyCellX = cx2 - cx + 1;
            nCopyCellY = cy2 - cy + 1;

            form.SetChangeFlag();
            form.Invalidate();
            form.DrawCellInfo( report);
        }

        //--------------------------------------
        // 붙여 넣기한 데이터로 새 표를 생성한다.
        //--------------------------------------
        static public void OnEditPasteNewTable(FormReportChild form)
        {
            if( blockCopy.Count == 0) return;

            REPORT_STRUCT report = form.GetReportStruct();

            if( Tools.IsLangKorean()) ReportEditorUndo.UndoSave( form, "새 표로 붙여넣기");
            else if ( Tools.IsLangChinese()) ReportEditorUndo.UndoSave( form, "体贴到新表格");
            else ReportEditorUndo.UndoSave( form, "Paste new table");

            if( form.InsertNewTable( report, report.cursor_table, nCopyCellX, nCopyCellY) == false) return;
            // The new table is read back at cursor_table, the index passed to InsertNewTable.
            TABLE_STRUCT table = report.tableBuf[ report.cursor_table] as TABLE_STRUCT;

            int index, i;
            // j runs through blockCopy in order and always equals nCopyCellX * i + index.
            int j = 0;
            for( i = 0; i < nCopyCellY; i++)
            {
                for(index = 0; index < nCopyCellX; index++, j++)
                {
                    // Merge coordinates stay relative, which already fits a table whose top-left
                    // cell is (0,0); width and height come from the stored cells.
                    CELL_STRUCT cell = Tools.CopyObject( blockCopy[j]) as CELL_STRUCT;
                    cell.x = index;
                    cell.y = i;
                    table.cellBuf[ table.cell_x * i + index] = cell;
                }
            }
            form.Invalidate();
            form.SetChangeFlag();
            // The cursor moves to the first cell of the table at cursor_table.
            form.SetCursorPosition( report, report.cursor_table, 0, 0);
            form.ScrollUpdate();
        }
    }
}
