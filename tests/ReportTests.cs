/*
 * Exercises the report editor: saving and reopening .rptx files, undo and redo, merged cell
 * groups, and copy, cut, paste and delete. It also covers the format, header, print time and
 * property dialogs and the text form of cell commands. Each test builds a fresh FormReportChild in
 * a new project directory and edits its REPORT_STRUCT directly. Cell reaches one cell of a table,
 * and Select sets a selection rectangle that the static ReportGroup, ReportCopyPaste and
 * ReportEditorUndo methods then act on. Dialog tests reach private controls and handlers through
 * Field, Call and WhenShown from TestForms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ReportBasicLib;
using ReportModule;
using Xunit;
using static Tests.TestForms;

namespace Tests
{
	public class ReportTests
	{
		static FormReportChild NewReport()
		{
			return new FormReportChild(Path.Combine(TestProject.Create(), "test.rptx"));
		}

		static CELL_STRUCT Cell(FormReportChild form, int t, int x, int y)
		{
			// The report keeps its tables as objects in tableBuf, so the cast picks table t before
			// the cell at column x, row y is looked up.
			return ReportLib.GetCellStruct((TABLE_STRUCT)form.GetReportStruct().tableBuf[t], x, y);
		}

		static void Select(FormReportChild form, int x1, int y1, int x2, int y2)
		{
			REPORT_STRUCT r = form.GetReportStruct();
			// SetCursorPosition places the first corner, and the second is written straight into
			// the struct afterwards; the tests below give the corners in either order.
			form.SetCursorPosition(r, 0, x1, y1);
			r.cursor_x2 = x2;
			r.cursor_y2 = y2;
		}

		[Fact]
		public void RptxSavedAndReopenedKeepsCellsGroupsFormatAndHeader()
		{
			FormReportChild form = NewReport();
			REPORT_STRUCT r = form.GetReportStruct();
			// A new report starts with one table of 10 columns and 200 cells, that is 20 rows, as
			// the reopened file confirms below.
			Assert.Equal(1, r.TableCount);
			Cell(form, 0, 1, 2).text = "abc";
			Select(form, 0, 0, 1, 1);
			// Grouping (0,0)-(1,1) makes (0,0) the origin, marked cGroup 1 with nGroupX holding
			// the far column 1, and makes the other three cells members with cGroup 2.
			ReportGroup.CellGroup(form);
			DISPLAY_FORMAT_STRUCT f = new DISPLAY_FORMAT_STRUCT();
			f.cType = 2;
			f.cDateTime = 5;
			Cell(form, 0, 1, 2).format = f;
			DRAW_OBJECT_TEXT text = new DRAW_OBJECT_TEXT();
			text.text = "Title";
			text.color = Color.Red;
			text.fontName = "Arial";
			text.fontSize = 9.5f;
			DRAW_ONE_OBJECT obj = new DRAW_ONE_OBJECT();
			obj.type = EnumDrawType.DRAW_TYPE_TEXT;
			obj.p = text;
			r.header.blockObject.Add(obj);
			form.SaveReport();
			Assert.Contains("abc", File.ReadAllText(form.FileName));

			// Reopening reads the file from disk, so every value checked below must have gone
			// through the saved text.
			REPORT_STRUCT back = new FormReportChild(form.FileName).GetReportStruct();
			TABLE_STRUCT t = (TABLE_STRUCT)back.tableBuf[0];
			Assert.Equal(10, t.cell_x);
			Assert.Equal(200, t.cellBuf.Count);
			Assert.Equal("abc", ReportLib.GetCellStruct(t, 1, 2).text);
			Assert.Equal(2, ReportLib.GetCellStruct(t, 1, 2).format.cType);
			Assert.Equal(5, ReportLib.GetCellStruct(t, 1, 2).format.cDateTime);
			Assert.Equal(1, ReportLib.GetCellStruct(t, 0, 0).cGroup);
			Assert.Equal(1, ReportLib.GetCellStruct(t, 0, 0).nGroupX);
			Assert.Equal(2, ReportLib.GetCellStruct(t, 1, 1).cGroup);
			DRAW_OBJECT_TEXT textBack = (DRAW_OBJECT_TEXT)((DRAW_ONE_OBJECT)back.header.blockObject[0]).p;
			Assert.Equal("Title", textBack.text);
			// Colors are compared as ARGB because a color read back from its channels is not equal
			// to the named Color.Red by value.
			Assert.Equal(Color.Red.ToArgb(), textBack.color.ToArgb());
			Assert.Equal(9.5f, textBack.fontSize);
		}

		[Fact]
		public void StudioOpensAReportOnceAndFileSaveWritesItsEdits()
		{
			string path = Path.Combine(TestProject.Create(), "daily.rptx");
			// Saving an untouched form first puts a report file on disk for the studio to open.
			new FormReportChild(path).SaveReport();
			using (Studio.FormMain main = new Studio.FormMain())
			{
				main.Show();
				main.OpenReport(path);
				FormReportChild child = (FormReportChild)main.ActiveMdiChild;
				// The second OpenReport of the same path must not add a window.
				main.OpenReport(path);
				Assert.Single(main.MdiChildren);
				Cell(child, 0, 0, 0).text = "saved";
				((ToolStripMenuItem)main.MainMenuStrip.Items["fileToolStripMenuItem"]).DropDownItems["saveToolStripMenuItem"].PerformClick();
			}
			// The File > Save click in the studio is the only save after the edit, so the reopened
			// file shows it wrote the child's change.
			Assert.Equal("saved", Cell(new FormReportChild(path), 0, 0, 0).text);
		}

		[Fact]
		public void UndoKeepsTwentyEntriesAndRedoGoesBack()
		{
			FormReportChild form = NewReport();
			for (int i = 0; i < 25; i++)
			{
				// Each entry is saved before its edit, so entry ei holds the text set on the pass
				// before it, i-1.
				ReportEditorUndo.UndoSave(form, "e" + i);
				Cell(form, 0, 0, 0).text = i.ToString();
			}
			// 25 saves keep only the newest 20, e5 to e24.
			Assert.Equal(20, form.undoList.Count);
			string title = "";
			Assert.True(ReportEditorUndo.IsPossibleEditUndo(form, ref title));
			Assert.Equal("Undo [e24]", title);
			Assert.False(ReportEditorUndo.IsPossibleEditRedo(form, ref title));
			Assert.Equal("Redo", title);

			// Undoing e24 brings back the state saved just before it, when the cell held 23, and
			// that restored struct becomes the form's report.
			ReportEditorUndo.menuItemEditUndo_Click(form);
			Assert.Equal("23", Cell(form, 0, 0, 0).text);
			Assert.Same(form.reportEdit, form.GetReportStruct());
			Assert.True(ReportEditorUndo.IsPossibleEditRedo(form, ref title));
			Assert.Equal("Redo [e24]", title);
			ReportEditorUndo.menuItemEditRedo_Click(form);
			Assert.Equal("24", Cell(form, 0, 0, 0).text);

			// Undoing all 20 entries returns to the state saved before e5, which holds the text 4
			// from the fifth pass. Once nothing is left, the title loses its bracketed name.
			for (int i = 0; i < 20; i++) ReportEditorUndo.menuItemEditUndo_Click(form);
			Assert.Equal("4", Cell(form, 0, 0, 0).text);
			Assert.False(ReportEditorUndo.IsPossibleEditUndo(form, ref title));
			Assert.Equal("Undo", title);
		}

		[Fact]
		public void CopyOfAMergedCellPastesTheWholeGroupRebased()
		{
			FormReportChild form = NewReport();
			Cell(form, 0, 2, 2).text = "g";
			// The paste target is given width 50 beforehand, and the test expects it still to be
			// 50 afterwards.
			Cell(form, 0, 5, 5).width = 50;
			Select(form, 2, 2, 3, 3);
			ReportGroup.CellGroup(form);

			// Copying only the group's origin cell takes the whole 2x2 group.
			Select(form, 2, 2, 2, 2);
			ReportCopyPaste.OnEditCopy(form);
			Assert.True(ReportCopyPaste.IsPasteEnable());
			Select(form, 5, 5, 5, 5);
			ReportCopyPaste.OnEditPaste(form);

			// Group fields are rebased by the move of (3,3): origin (5,5) stores the far corner
			// 5+1=6 in nGroupX and nGroupY, and member (6,6) points back to origin column 5.
			CELL_STRUCT start = Cell(form, 0, 5, 5);
			Assert.Equal("g", start.text);
			Assert.Equal(1, start.cGroup);
			Assert.Equal(6, start.nGroupX);
			Assert.Equal(6, start.nGroupY);
			Assert.Equal(50, start.width);
			Assert.Equal(5, start.x);
			Assert.Equal(2, Cell(form, 0, 6, 6).cGroup);
			Assert.Equal(5, Cell(form, 0, 6, 6).nGroupX);
			// There are two undo entries, one from grouping and one from the paste; the copy adds
			// none.
			Assert.Equal(2, form.undoList.Count);

			// A cell right of a group's origin widens the copy to the whole group, its far columns too.
			Select(form, 0, 7, 2, 8);
			ReportGroup.CellGroup(form);
			int x1 = 1, y1 = 8, x2 = 1, y2 = 8;
			ReportCopyPaste.CalcSelectedCell((TABLE_STRUCT)form.GetReportStruct().tableBuf[0], ref x1, ref y1, ref x2, ref y2);
			Assert.Equal(new[] { 0, 7, 2, 8 }, new[] { x1, y1, x2, y2 });
		}

		[Fact]
		public void CutMergedGroupPastesAsOneGroupAtTheNewPlace()
		{
			FormReportChild form = NewReport();
			Cell(form, 0, 1, 4).text = "g";
			Select(form, 1, 4, 2, 5);
			ReportGroup.CellGroup(form);
			// Cutting the group and pasting at (3,7) moves it by (2,3): the far corner becomes
			// (4,8), and member (4,8) stores the origin (3,7).
			ReportCopyPaste.OnEditCut(form);
			Select(form, 3, 7, 3, 7);
			ReportCopyPaste.OnEditPaste(form);

			CELL_STRUCT start = Cell(form, 0, 3, 7);
			Assert.Equal("g", start.text);
			Assert.Equal(4, start.nGroupX);
			Assert.Equal(8, start.nGroupY);
			Assert.Equal(3, Cell(form, 0, 4, 8).nGroupX);
			Assert.Equal(7, Cell(form, 0, 4, 8).nGroupY);
		}

		[Fact]
		public void EditShortcutsWorkAfterTheMenuWasOpenedWithNothingToUndo()
		{
			FormReportChild form = NewReport();
			form.Show();
			ToolStripMenuItem edit = Field<ToolStripMenuItem>(form, "menuItemEdit");
			// Opens and closes the Edit menu while the undo list is empty; the Ctrl+Z below still
			// has to work afterwards.
			edit.ShowDropDown();
			edit.HideDropDown();
			Cell(form, 0, 0, 2).text = "a";
			Select(form, 0, 2, 0, 2);
			// Deleting (0,2) adds the undo entry that Ctrl+Z takes back.
			ReportCopyPaste.OnEditDel(form);

			// 0x100 is WM_KEYDOWN, and the key goes to the Undo item's own ProcessCmdKey.
			Call(Field<ToolStripMenuItem>(form, "menuItemEditUndo"), "ProcessCmdKey", Message.Create(form.Handle, 0x100, IntPtr.Zero, IntPtr.Zero), Keys.Control | Keys.Z);
			Assert.Equal("a", Cell(form, 0, 0, 2).text);
			form.Close();
		}

		[Fact]
		public void PasteAsNewTableInsertsTheBlockBeforeTheCursorTable()
		{
			FormReportChild form = NewReport();
			Cell(form, 0, 0, 1).text = "a";
			Cell(form, 0, 1, 1).text = "b";
			Select(form, 0, 1, 1, 1);
			ReportCopyPaste.OnEditCopy(form);
			Select(form, 3, 3, 3, 3);
			// Pasting as a new table inserts the copied 2x1 block as table 0, ahead of the table
			// holding the cursor at (3,3), and moves the cursor to the new table's first cell.
			ReportCopyPaste.OnEditPasteNewTable(form);

			REPORT_STRUCT r = form.GetReportStruct();
			Assert.Equal(2, r.TableCount);
			TABLE_STRUCT t = (TABLE_STRUCT)r.tableBuf[0];
			Assert.Equal(2, t.cell_x);
			Assert.Equal(1, t.cell_y);
			Assert.Equal("a", ReportLib.GetCellStruct(t, 0, 0).text);
			Assert.Equal("b", ReportLib.GetCellStruct(t, 1, 0).text);
			// Rows are rebased: b came from row 1 and sits at y 0 in the new table.
			Assert.Equal(0, ReportLib.GetCellStruct(t, 1, 0).y);
			// The old table, now at index 1, keeps its 10 columns.
			Assert.Equal(10, ((TABLE_STRUCT)r.tableBuf[1]).cell_x);
			Assert.Equal(0, r.cursor_x1);
			Assert.Equal(0, r.cursor_table);
		}

		[Fact]
		public void DeleteReplacesTheClipboardWithItsEmptyBlock()
		{
			FormReportChild form = NewReport();
			Cell(form, 0, 4, 4).text = "4,4";
			Cell(form, 0, 5, 4).text = "5,4";
			for (int x = 0; x < 3; x++) Cell(form, 0, x, 5).text = "d";
			Select(form, 4, 4, 5, 4);
			ReportCopyPaste.OnEditCopy(form);
			// The corners are given right to left, and the delete still clears x 0 to 2 on row 5.
			Select(form, 2, 5, 0, 5);
			// Besides clearing, the delete puts its empty 3x1 block on the clipboard, replacing
			// the two cells copied just before.
			ReportCopyPaste.OnEditDel(form);
			Assert.Equal("", Cell(form, 0, 1, 5).text);

			Cell(form, 0, 0, 4).text = "x";
			Cell(form, 0, 2, 4).text = "x";
			Cell(form, 0, 3, 4).text = "keep";
			Select(form, 0, 4, 0, 4);
			// Pasting that empty block at (0,4) blanks x 0 to 2 and leaves x 3, so the earlier
			// copy of 4,4 and 5,4 no longer matters.
			ReportCopyPaste.OnEditPaste(form);
			Assert.Equal("", Cell(form, 0, 0, 4).text);
			Assert.Equal("", Cell(form, 0, 2, 4).text);
			Assert.Equal("keep", Cell(form, 0, 3, 4).text);
		}

		[Fact]
		public void MergeAndUnmergeSetTheGroupCellsAndUndoBringsThemBack()
		{
			FormReportChild form = NewReport();
			Select(form, 1, 1, 1, 1);
			// A one-cell selection is not grouped and leaves no undo entry.
			ReportGroup.CellGroup(form);
			Assert.Empty(form.undoList);

			// Corners given in reverse are put in order first, giving origin (1,1) and far corner
			// (2,3); (3,3) lies outside the group.
			Select(form, 2, 3, 1, 1);
			ReportGroup.CellGroup(form);
			Assert.Equal(1, Cell(form, 0, 1, 1).cGroup);
			Assert.Equal(2, Cell(form, 0, 1, 1).nGroupX);
			Assert.Equal(3, Cell(form, 0, 1, 1).nGroupY);
			Assert.Equal(2, Cell(form, 0, 2, 3).cGroup);
			Assert.Equal(1, Cell(form, 0, 2, 3).nGroupX);
			Assert.Equal(0, Cell(form, 0, 3, 3).cGroup);

			ReportGroup.CellUnGroup(form);
			Assert.Equal(0, Cell(form, 0, 1, 1).cGroup);
			Assert.Equal(0, Cell(form, 0, 2, 3).cGroup);
			// Undo restores the merge, so (1,2), never checked before, shows up as a member too.
			ReportEditorUndo.menuItemEditUndo_Click(form);
			Assert.Equal(1, Cell(form, 0, 1, 1).cGroup);
			Assert.Equal(2, Cell(form, 0, 1, 2).cGroup);
		}
	
		[Fact]
		public void CellFormatGoesToEverySelectedCellWithAnUndoEntry()
		{
			FormReportChild form = NewReport();
			DISPLAY_FORMAT_STRUCT f = new DISPLAY_FORMAT_STRUCT();
			f.cType = 2;
			f.cDateTime = 7;
			f.bWeekAdd = 1;
			Cell(form, 0, 1, 1).format = f;
			// The selection (1,1)-(3,2) covers 3x2 = 6 cells. SetItem shows the format of (1,1),
			// whose cType 2 checks the second format radio button.
			Select(form, 1, 1, 3, 2);
			FormDialogConfigCellFormat dlg = new FormDialogConfigCellFormat();
			dlg.SetItem(form);
			Assert.True(Field<RadioButton>(dlg, "radioButtonFormat2").Checked);
			Field<ListBox>(dlg, "m_list").SelectedIndex = 9;
			// GetItem writes the dialog's whole format, bWeekAdd included, to all six cells under
			// one undo entry.
			dlg.GetItem(form);

			Assert.Single(form.undoList);
			for (int y = 1; y <= 2; y++)
				for (int x = 1; x <= 3; x++)
				{
					Assert.Equal(2, Cell(form, 0, x, y).format.cType);
					Assert.Equal(9, Cell(form, 0, x, y).format.cDateTime);
					Assert.Equal(1, Cell(form, 0, x, y).format.bWeekAdd);
				}
			// (4,1) lies just outside the selection and keeps the default format.
			Assert.Equal(0, Cell(form, 0, 4, 1).format.cType);
		}

		[Fact]
		public void HeaderEditorPutsItsLineAndTextIntoTheReportHeader()
		{
			REPORT_STRUCT r = NewReport().GetReportStruct();
			// With 0 the editor writes into the header, and the footer stays empty.
			FormHeaderEditor he = new FormHeaderEditor(r, 0);
			Call(he, "toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(he, "toolBarButtonToolLine")));
			// A left drag with the line tool from (10,10) to (100,20) becomes the line's end
			// points.
			Call(he, "panelEditor_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
			Call(he, "panelEditor_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 100, 20, 0));
			Call(he, "panelEditor_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 20, 0));
			Call(he, "toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(he, "toolBarButtonToolText")));
			// A single click with the text tool adds a text object whose right edge, 150, lies 100
			// to the right of the click at x 50.
			Call(he, "panelEditor_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 30, 0));

			Assert.Empty(r.footer.blockObject);
			Assert.Equal(2, r.header.blockObject.Count);
			DRAW_OBJECT_LINE line = (DRAW_OBJECT_LINE)((DRAW_ONE_OBJECT)r.header.blockObject[0]).p;
			Assert.Equal(10, line.x1);
			Assert.Equal(100, line.x2);
			Assert.Equal(20, line.y2);
			DRAW_ONE_OBJECT text = (DRAW_ONE_OBJECT)r.header.blockObject[1];
			Assert.Equal(EnumDrawType.DRAW_TYPE_TEXT, text.type);
			Assert.Equal(150, ((DRAW_OBJECT_TEXT)text.p).x2);
		}

		[Fact]
		public void PrintTimeOkStoresTheTimeWithTheDayFittedToTheMonth()
		{
			FormDialogConfigPrintTime dlg = new FormDialogConfigPrintTime();
			Field<NumericUpDown>(dlg, "numericUpDownYear").Value = 2023;
			Field<NumericUpDown>(dlg, "numericUpDownMonth").Value = 2;
			// February 2023 has 28 days, so day 31 is fitted down to 28 when OK is pressed.
			Field<NumericUpDown>(dlg, "numericUpDownDay").Value = 31;
			Field<NumericUpDown>(dlg, "numericUpDownHour").Value = 7;
			Call(dlg, "buttonOK_Click", null, EventArgs.Empty);
			Assert.Equal(DialogResult.OK, dlg.DialogResult);
			Assert.Equal(new DateTime(2023, 2, 28, 7, 0, 0), ReportConfig.tHandReportTime);

			FormDialogConfigPrintTime again = new FormDialogConfigPrintTime();
			// A second dialog loads the stored time, so the fitted day comes back as 28.
			Call(again, "FormDialogConfigPrintTime_Load", null, EventArgs.Empty);
			Assert.Equal(28, Field<NumericUpDown>(again, "numericUpDownDay").Value);
		}
	
		/// <summary>
		/// Parses the command text into a fresh T and writes it back out, so a lossless parse
		/// returns the input unchanged.
		/// </summary>
		static string RoundTrip<T>(string text) where T : OBJECT_PUBLIC, new()
		{
			T obj = new T();
			ReportLib.ObjectStringToStruct(ref obj, text);
			string back = "";
			ReportLib.ObjectStructToString(ref back, obj);
			return back;
		}

		[Fact]
		public void CommandTextOfEveryKindReadsBackTheSame()
		{
			string[] texts = {
				RoundTrip<OBJECT_AI_CURR>("=AI_CURR,FT101"), RoundTrip<OBJECT_AI_ONE_DATA>("=DI_SUM,FT101,1,24,0"),
				RoundTrip<OBJECT_AI_MULTI_DATA>("=AI_POLAR,FT101,0,60,10"), RoundTrip<OBJECT_ALARM>("=DI_ALARM,LS1,2,1,0,2"),
				RoundTrip<OBJECT_AI_MIN_LIST>("=AI_MIN_LIST,FT101,5,12"), RoundTrip<OBJECT_MOMENT_DATA>("=DI_MOMENT_TIME,LS1,2,1,0,23"),
				RoundTrip<OBJECT_AI_MAX_SUM>("=AI_MAX_SUM,FT101,3,1,0,2"), RoundTrip<OBJECT_DI_CURR>("=DI_CURR,LS1"),
				RoundTrip<OBJECT_DI_ONE_DATA>("=DI_LATEST,LS1,1,0,0"), RoundTrip<OBJECT_DI_MULTI_DATA>("=DI_DAY_DATA,LS1,2,30,0"),
				RoundTrip<OBJECT_DI_ONOFF_LIST>("=DI_ONOFF_LIST,LS1,2,1,0,1,2,-1,1"), RoundTrip<OBJECT_DI_ONOFF_LIST_SUM>("=DI_ONOFF_DURATION,LS1,1,8,0,0"),
				RoundTrip<OBJECT_ETC_MULTI_COUNT>("=ETC_MULTI_COUNT,0,60,0"), RoundTrip<OBJECT_ETC_MIN_LIST>("=ETC_MIN_LIST,15,96"),
				RoundTrip<OBJECT_ETC_DATABASE>("=ETC_DATABASE,plant,\"SELECT a, \"\"b\"\" FROM t\""), RoundTrip<OBJECT_ETC_STRING_VAR>("=ETC_STRING_VAR,OPERATOR") };
			Assert.Equal(new string[] {
				"=AI_CURR,FT101", "=DI_SUM,FT101,1,24,0", "=AI_POLAR,FT101,0,60,10", "=DI_ALARM,LS1,2,1,0,2",
				"=AI_MIN_LIST,FT101,5,12", "=DI_MOMENT_TIME,LS1,2,1,0,23", "=AI_MAX_SUM,FT101,3,1,0,2", "=DI_CURR,LS1",
				"=DI_LATEST,LS1,1,0,0", "=DI_DAY_DATA,LS1,2,30,0", "=DI_ONOFF_LIST,LS1,2,1,0,1,2,-1,1",
				"=DI_ONOFF_DURATION,LS1,1,8,0,0", "=ETC_MULTI_COUNT,0,60,0", "=ETC_MIN_LIST,15,96",
				"=ETC_DATABASE,plant,\"SELECT a, \"\"b\"\" FROM t\"", "=ETC_STRING_VAR,OPERATOR" }, texts);

			OBJECT_ETC_DATABASE db = new OBJECT_ETC_DATABASE();
			// The command name matches in lower case, and the doubled quotes inside the quoted
			// query are undone in sQuery.
			ReportLib.ObjectStringToStruct(ref db, "=etc_database,plant,\"SELECT a, \"\"b\"\" FROM t\"");
			Assert.Equal(EnumCommand.ETC_DATABASE, db.command);
			Assert.Equal("SELECT a, \"b\" FROM t", db.sQuery);
			OBJECT_DI_ONOFF_LIST list = new OBJECT_DI_ONOFF_LIST();
			ReportLib.ObjectStringToStruct(ref list, "=DI_ONOFF_LIST,LS1,2,1,0,1,2,-1,1");
			Assert.Equal(-1, list.field_view);
			Assert.Equal(1, list.time.nFrom);
			// A bare number is not taken as a command id.
			Assert.Equal(EnumCommand.NONE, ReportLib.ChangeCommandStringToId("5"));
		}

		[Fact]
		public void CommandCellPropertiesOkRewritesTheTextWithUndoAndCancelLeavesIt()
		{
			FormReportChild form = NewReport();
			Cell(form, 0, 2, 3).text = "=AI_AVG,FT101,1,24,0";
			Select(form, 2, 3, 2, 3);
			// WhenShown fills the property sheet once it appears, with tag FT102 and 48 in
			// numericUpDownFrom, then closes it with OK.
			WhenShown<PropertySheetPublic>(sheet =>
			{
				sheet.Controls.Find("textBoxTag", true)[0].Text = "FT102";
				((NumericUpDown)sheet.Controls.Find("numericUpDownFrom", true)[0]).Value = 48;
				sheet.DialogResult = DialogResult.OK;
			});
			ReportEditorProperty.ChangeProperty(form);
			// Only the tag and the fourth field change in the command text.
			Assert.Equal("=AI_AVG,FT102,1,48,0", Cell(form, 0, 2, 3).text);
			string title = "";
			ReportEditorUndo.IsPossibleEditUndo(form, ref title);
			Assert.Equal("Undo [Property Change of AI Average]", title);

			WhenShown<PropertySheetPublic>(sheet =>
			{
				sheet.Controls.Find("textBoxTag", true)[0].Text = "XX";
				sheet.DialogResult = DialogResult.Cancel;
			});
			// Cancel leaves the cell text as it was and adds no undo entry, so the list still
			// holds one.
			ReportEditorProperty.ChangeProperty(form);
			Assert.Equal("=AI_AVG,FT102,1,48,0", Cell(form, 0, 2, 3).text);
			Assert.Single(form.undoList);
		}

		[Fact]
		public void PlainTextAndUnknownCommandCellsGoToTheTextEditor()
		{
			FormReportChild form = NewReport();
			Cell(form, 0, 0, 0).text = "hello";
			WhenShown<FormDialogTextEdit>(dlg =>
			{
				Assert.Equal("hello", dlg.textBoxCellText.Text);
				dlg.textBoxCellText.Text = "world";
				dlg.DialogResult = DialogResult.OK;
			});
			ReportEditorProperty.ChangeProperty(form);
			Assert.Equal("world", Cell(form, 0, 0, 0).text);
			string title = "";
			ReportEditorUndo.IsPossibleEditUndo(form, ref title);
			Assert.Equal("Undo [Change Cell Text]", title);

			// A command name that is not recognised goes to the text editor too, and its text is
			// stored as typed.
			Cell(form, 0, 0, 0).text = "=NO_SUCH,1";
			WhenShown<FormDialogTextEdit>(dlg =>
			{
				dlg.textBoxCellText.Text = "=NO_SUCH,2";
				dlg.DialogResult = DialogResult.OK;
			});
			ReportEditorProperty.ChangeProperty(form);
			Assert.Equal("=NO_SUCH,2", Cell(form, 0, 0, 0).text);
		}
	}
}
