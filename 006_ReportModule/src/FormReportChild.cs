/*
 * Edits a report on a scrolled panel: the header band, the tables stacked top to bottom with GAP
 * between them, and the footer band, all on one paper drawn at MARGIN. No positions are cached;
 * every paint and hit test rebuilds the layout from cell sizes, with ColumnLeft and RowTop giving
 * running offsets and TableTop stacking the tables. Mouse and arrow keys write the selection
 * straight into the report's cursor_table, anchor cursor_x1/y1 and far corner cursor_x2/y2, then
 * repaint and refresh the status line. Menu commands hand the form itself to the undo, clipboard,
 * merge and property helpers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NetTools;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The report editor window (MDI child): the header band, the tables as grids of cells and
	/// the footer band on one paper; the selection lives in the report's cursor_* fields.
	/// </summary>
	public class FormReportChild : System.Windows.Forms.Form
	{
		const int MARGIN = 20;	// 종이 바깥 여백
		const int GAP = 20;		// 표 사이 간격

		public REPORT_STRUCT reportEdit;
		public ArrayList undoList = new ArrayList();
		public int nUndoPos = 0;

		private string sFileName;
		private bool bChanged = false;
		/// <summary>
		/// True from a plain left press on a cell until the mouse is released or cell properties
		/// open; only then does MouseMove stretch the selection.
		/// </summary>
		private bool bSelecting = false;

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditUndo;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditRedo;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditCut;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditCopy;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditPaste;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditPasteNewTable;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditDelete;
		private System.Windows.Forms.ToolStripMenuItem menuItemCell;
		private System.Windows.Forms.ToolStripMenuItem menuItemCellGroup;
		private System.Windows.Forms.ToolStripMenuItem menuItemCellUnGroup;
		private System.Windows.Forms.ToolStripMenuItem menuItemCellFormat;
		private System.Windows.Forms.ToolStripMenuItem menuItemCellProperty;
		private System.Windows.Forms.ToolStripMenuItem menuItemReport;
		private System.Windows.Forms.ToolStripMenuItem menuItemReportHeader;
		private System.Windows.Forms.ToolStripMenuItem menuItemReportFooter;
		private System.Windows.Forms.ToolStripMenuItem menuItemReportPrintTime;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Panel panelView;

		/// <summary>
		/// Opens the report in fileName, or a new report of one table when the file does not exist
		/// yet (Save creates it).
		/// </summary>
		public FormReportChild(string fileName)
		{
			InitializeComponent();
			sFileName = fileName;
			if (File.Exists(fileName))
				reportEdit = ReportLib.LoadReport(fileName);
			else
			{
				reportEdit = new REPORT_STRUCT();
				// Ten columns by twenty rows, going by the cellX, cellY order that InsertNewTable
				// passes to NewTable.
				reportEdit.tableBuf.Add(ReportLib.NewTable(10, 20));
			}
			// Title, scroll extent and status line are set from the report before the window is
			// first shown.
			UpdateTitle();
			ScrollUpdate();
			DrawCellInfo(reportEdit);
		}

		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditCut = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditPasteNewTable = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEditDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCell = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCellGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCellUnGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCellFormat = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCellProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemReport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemReportHeader = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemReportFooter = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemReportPrintTime = new System.Windows.Forms.ToolStripMenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.panelView = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// menuStrip1: the window keeps its own menu (not merged into the main window's)
			this.menuStrip1.AllowMerge = false;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemEdit, this.menuItemCell, this.menuItemReport });
			this.menuItemEdit.Text = "&Edit";
			this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemEditUndo, this.menuItemEditRedo, new System.Windows.Forms.ToolStripSeparator(),
				this.menuItemEditCut, this.menuItemEditCopy, this.menuItemEditPaste, this.menuItemEditPasteNewTable,
				this.menuItemEditDelete });
			this.menuItemEdit.DropDownOpening += new System.EventHandler(this.menuItemEdit_DropDownOpening);
			this.menuItemEdit.DropDownClosed += new System.EventHandler(this.menuItemEdit_DropDownClosed);
			this.menuItemEditUndo.Text = "Undo";
			this.menuItemEditUndo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
			this.menuItemEditUndo.Click += new System.EventHandler(this.menuItemEditUndo_Click);
			this.menuItemEditRedo.Text = "Redo";
			this.menuItemEditRedo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
			this.menuItemEditRedo.Click += new System.EventHandler(this.menuItemEditRedo_Click);
			this.menuItemEditCut.Text = "Cu&t";
			this.menuItemEditCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.menuItemEditCut.Click += new System.EventHandler(this.menuItemEditCut_Click);
			this.menuItemEditCopy.Text = "&Copy";
			this.menuItemEditCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			this.menuItemEditCopy.Click += new System.EventHandler(this.menuItemEditCopy_Click);
			this.menuItemEditPaste.Text = "&Paste";
			this.menuItemEditPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
			this.menuItemEditPaste.Click += new System.EventHandler(this.menuItemEditPaste_Click);
			this.menuItemEditPasteNewTable.Text = "Paste as &new table";
			this.menuItemEditPasteNewTable.Click += new System.EventHandler(this.menuItemEditPasteNewTable_Click);
			this.menuItemEditDelete.Text = "&Delete";
			this.menuItemEditDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.menuItemEditDelete.Click += new System.EventHandler(this.menuItemEditDelete_Click);
			this.menuItemCell.Text = "&Cell";
			this.menuItemCell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemCellGroup, this.menuItemCellUnGroup, new System.Windows.Forms.ToolStripSeparator(), this.menuItemCellFormat,
				this.menuItemCellProperty });
			this.menuItemCellGroup.Text = "&Merge";
			this.menuItemCellGroup.Click += new System.EventHandler(this.menuItemCellGroup_Click);
			this.menuItemCellUnGroup.Text = "&Unmerge";
			this.menuItemCellUnGroup.Click += new System.EventHandler(this.menuItemCellUnGroup_Click);
			this.menuItemCellFormat.Text = "&Format...";
			this.menuItemCellFormat.Click += new System.EventHandler(this.menuItemCellFormat_Click);
			this.menuItemCellProperty.Text = "&Properties...";
			this.menuItemCellProperty.Click += new System.EventHandler(this.menuItemCellProperty_Click);
			this.menuItemReport.Text = "&Report";
			this.menuItemReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemReportHeader, this.menuItemReportFooter, this.menuItemReportPrintTime });
			this.menuItemReportHeader.Text = "&Header...";
			this.menuItemReportHeader.Click += new System.EventHandler(this.menuItemReportHeader_Click);
			this.menuItemReportFooter.Text = "&Footer...";
			this.menuItemReportFooter.Click += new System.EventHandler(this.menuItemReportFooter_Click);
			this.menuItemReportPrintTime.Text = "&Print time...";
			this.menuItemReportPrintTime.Click += new System.EventHandler(this.menuItemReportPrintTime_Click);
			// statusBar1: the selected cell
			this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			// panelView: the paper, scrolled
			this.panelView.AutoScroll = true;
			this.panelView.BackColor = System.Drawing.Color.DarkGray;
			this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelView.Paint += new System.Windows.Forms.PaintEventHandler(this.panelView_Paint);
			this.panelView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelView_MouseDown);
			this.panelView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelView_MouseMove);
			this.panelView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelView_MouseUp);
			this.panelView.DoubleClick += new System.EventHandler(this.menuItemCellProperty_Click);
			// FormReportChild
			this.ClientSize = new System.Drawing.Size(760, 520);
			this.Controls.Add(this.panelView);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormReportChild";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public REPORT_STRUCT GetReportStruct()
		{
			return reportEdit;
		}

		public string FileName
		{
			get { return sFileName; }
		}

		/// <summary>
		/// Marks unsaved changes; the title keeps a trailing " *" (for example "day.rpt *") until
		/// SaveReport clears the flag.
		/// </summary>
		public void SetChangeFlag()
		{
			bChanged = true;
			UpdateTitle();
		}

		void UpdateTitle()
		{
			Text = Path.GetFileName(sFileName) + (bChanged ? " *" : "");
		}

		public void SaveReport()
		{
			// The flag is cleared only after ReportLib.SaveReport returns, so if it throws, the
			// title keeps its "*".
			ReportLib.SaveReport(reportEdit, sFileName);
			bChanged = false;
			UpdateTitle();
		}

		/// <summary>Shows the selection and the text of its first cell in the status line.</summary>
		public void DrawCellInfo(REPORT_STRUCT report)
		{
			// When cursor_table is past the last table there is no cell to describe, and the
			// status line is cleared.
			if (report.cursor_table >= report.TableCount)
			{
				statusBar1.Text = "";
				return;
			}
			int x1, y1, x2, y2;
			string text = "";
			ReportLib.GetCursorZone(report, out x1, out y1, out x2, out y2);
			SelectedCell.SelectedCellGetText(report, ref text);
			// A single cell shows as, for example, B3; a range adds the far corner, giving a line
			// like "Table 1  B3:D7  text".
			string zone = CellName(x1, y1);
			if (x1 != x2 || y1 != y2) zone += ":" + CellName(x2, y2);
			statusBar1.Text = "Table " + (report.cursor_table + 1) + "  " + zone + "  " + text;
		}

		/// <summary>
		/// Turns a zero-based column and row into a spreadsheet-style name with letters in
		/// bijective base 26: x 25 gives Z (n 26, 25 % 26 = 25), and x 26 gives AA (n 27 yields A,
		/// then n 1 yields A). So (26, 4) is AA5.
		/// </summary>
		static string CellName(int x, int y)
		{
			string col = "";
			for (int n = x + 1; n > 0; n = (n - 1) / 26)
				col = (char)('A' + (n - 1) % 26) + col;
			return col + (y + 1);
		}

		/// <summary>
		/// Inserts a table of cellX x cellY empty cells so that it becomes tableBuf[index].
		/// </summary>
		public bool InsertNewTable(REPORT_STRUCT report, int index, int cellX, int cellY)
		{
			// An index equal to TableCount appends. Sizes below 1 or an index outside
			// 0..TableCount return false and leave the report unchanged. Nothing is repainted and
			// ScrollUpdate is not called, so the caller does both.
			if (cellX < 1 || cellY < 1 || index < 0 || index > report.TableCount) return false;
			report.tableBuf.Insert(index, ReportLib.NewTable(cellX, cellY));
			return true;
		}

		public void SetCursorPosition(REPORT_STRUCT report, int table, int x, int y)
		{
			// Collapses the selection to one cell, with anchor and far corner equal; table, x and
			// y are not checked against the report.
			report.cursor_table = table;
			report.cursor_x1 = report.cursor_x2 = x;
			report.cursor_y1 = report.cursor_y2 = y;
			Invalidate();
			DrawCellInfo(report);
		}

		public void ScrollUpdate()
		{
			// Width is the widest table plus a margin on each side. Height runs to the footer's
			// bottom plus a margin; with header 50, one 200-high table and footer 40 that is
			// 20+50+20+200+20 + 40 + 20 = 370. Call it after table sizes or band heights change.
			panelView.AutoScrollMinSize = new Size(ReportPrint.GetMaxTableWidth(reportEdit) + MARGIN * 2,
				TableTop(reportEdit, reportEdit.TableCount) + reportEdit.footer.height + MARGIN);
		}

		/// <summary>The editors call the form's Invalidate; the paper is the panel's.</summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated(e);
			panelView.Invalidate();
		}

		#region 표 배치
		// 열의 왼쪽 끝 (첫 행의 셀 너비), 마지막 값은 표의 오른쪽 끝
		static int[] ColumnLeft(TABLE_STRUCT table)
		{
			// Column widths come from row 0 only, so all rows share them; widths 30 and 40 give
			// {0, 30, 70}.
			int[] left = new int[table.cell_x + 1];
			for (int x = 0; x < table.cell_x; x++)
				left[x + 1] = left[x] + ReportLib.GetCellStruct(table, x, 0).width;
			return left;
		}

		// 행의 위쪽 끝 (첫 열의 셀 높이), 마지막 값은 표의 아래쪽 끝
		static int[] RowTop(TABLE_STRUCT table)
		{
			// Row heights come from column 0 only; heights 15 and 20 give {0, 15, 35}.
			int[] top = new int[table.cell_y + 1];
			for (int y = 0; y < table.cell_y; y++)
				top[y + 1] = top[y] + ReportLib.GetCellStruct(table, 0, y).height;
			return top;
		}

		/// <summary>The paper y of table t (t == TableCount gives the end of the last table).</summary>
		int TableTop(REPORT_STRUCT report, int t)
		{
			// The first table starts below the top margin, the header and one gap; each earlier
			// table adds its height (RowTop's last entry) and a gap. With header 50 and a first
			// table 200 high, table 1 starts at 20+50+20+200+20 = 310.
			int top = MARGIN + report.header.height + GAP;
			for (int i = 0; i < t; i++)
			{
				TABLE_STRUCT table = (TABLE_STRUCT)report.tableBuf[i];
				top += RowTop(table)[table.cell_y] + GAP;
			}
			return top;
		}

		/// <summary>The cell under a paper point, or false when none is.</summary>
		bool HitCell(Point pt, out int t, out int cx, out int cy)
		{
			REPORT_STRUCT r = reportEdit;
			cx = cy = 0;
			for (t = 0; t < r.TableCount; t++)
			{
				TABLE_STRUCT table = (TABLE_STRUCT)r.tableBuf[t];
				int[] left = ColumnLeft(table);
				int[] top = RowTop(table);
				// Every table is left-aligned at MARGIN.
				int px = pt.X - MARGIN;
				int py = pt.Y - TableTop(r, t);
				// A point counts only inside a table's own width and height, so the gaps, the
				// bands and the area right of a narrower table hit nothing.
				if (px < 0 || py < 0 || px >= left[table.cell_x] || py >= top[table.cell_y]) continue;
				while (left[cx + 1] <= px) cx++;
				while (top[cy + 1] <= py) cy++;
				return true;
			}
			return false;
		}
		#endregion

		#region 그리기
		private void panelView_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			REPORT_STRUCT r = reportEdit;
			// AutoScrollPosition is negative when scrolled, so this shift lets everything below
			// draw in paper coordinates, the same ones HitCell receives through PaperPoint.
			g.TranslateTransform(panelView.AutoScrollPosition.X, panelView.AutoScrollPosition.Y);

			int width = ReportPrint.GetMaxTableWidth(r);
			int paperTop = MARGIN;
			int footTop = TableTop(r, r.TableCount);
			// The paper runs from the top margin to the footer's bottom and is as wide as the
			// widest table.
			g.FillRectangle(new SolidBrush(r.lColorPaper), MARGIN, paperTop, width, footTop + r.footer.height - paperTop);
			DrawHeadFoot(g, r.header, paperTop, width);
			DrawHeadFoot(g, r.footer, footTop, width);

			for (int t = 0; t < r.TableCount; t++)
				DrawTable(g, r, t);
		}

		// 머리글/바닥글 영역 (점선 테두리)과 그 안의 선, 글상자
		void DrawHeadFoot(Graphics g, HEAD_FOOT_STRUCT hf, int top, int width)
		{
			Pen pen = new Pen(Color.LightGray);
			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// Width-1 and height-1 keep the dotted outline inside the band's own area.
			g.DrawRectangle(pen, MARGIN, top, width - 1, hf.height - 1);
			// Objects are placed relative to the band's top-left and clipped to it; restoring the
			// state brings back the scroll-only transform for the tables drawn next.
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.TranslateTransform(MARGIN, top);
			g.SetClip(new Rectangle(0, 0, width, hf.height));
			for (int i = 0; i < hf.blockObject.Count; i++)
			{
				DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)hf.blockObject[i];
				if (obj.type == EnumDrawType.DRAW_TYPE_LINE)
				{
					DRAW_OBJECT_LINE l = (DRAW_OBJECT_LINE)obj.p;
					g.DrawLine(new Pen(l.color, l.thick), l.x1, l.y1, l.x2, l.y2);
				}
				else if (obj.type == EnumDrawType.DRAW_TYPE_TEXT)
				{
					DRAW_OBJECT_TEXT s = (DRAW_OBJECT_TEXT)obj.p;
					StringFormat fmt = new StringFormat();
					// Align 0 is left, 1 is centre and any other value is right; the text wraps
					// inside its x1,y1 to x2,y2 box.
					if (s.align == 0) fmt.Alignment = StringAlignment.Near;
					else if (s.align == 1) fmt.Alignment = StringAlignment.Center;
					else fmt.Alignment = StringAlignment.Far;
					g.DrawString(s.text, new Font(s.fontName, s.fontSize, s.fontStyle), new SolidBrush(s.color),
						new Rectangle(s.x1, s.y1, s.x2 - s.x1, s.y2 - s.y1), fmt);
				}
			}
			g.Restore(state);
		}

		void DrawTable(Graphics g, REPORT_STRUCT r, int t)
		{
			TABLE_STRUCT table = (TABLE_STRUCT)r.tableBuf[t];
			int[] left = ColumnLeft(table);
			int[] top = RowTop(table);
			int ox = MARGIN;
			int oy = TableTop(r, t);
			StringFormat fmt = new StringFormat();
			// Cell text is centred vertically, kept on one line and cut at a character when it
			// does not fit.
			fmt.LineAlignment = StringAlignment.Center;
			fmt.Trimming = StringTrimming.Character;
			fmt.FormatFlags = StringFormatFlags.NoWrap;

			for (int y = 0; y < table.cell_y; y++)
			{
				for (int x = 0; x < table.cell_x; x++)
				{
					CELL_STRUCT cell = ReportLib.GetCellStruct(table, x, y);
					int x2 = x, y2 = y;
					// cGroup 1 is treated as a merge start whose nGroupX/nGroupY give the far
					// corner, clamped into the table. cGroup 2 is a covered cell pointing at its
					// start, skipped only when that start is in range and really has cGroup 1;
					// otherwise it draws as a plain cell.
					if (cell.cGroup == 1)
					{
						x2 = Math.Min(Math.Max(cell.nGroupX, x), table.cell_x - 1);
						y2 = Math.Min(Math.Max(cell.nGroupY, y), table.cell_y - 1);
					}
					else if (cell.cGroup == 2 && cell.nGroupX < table.cell_x && cell.nGroupY < table.cell_y
						&& ReportLib.GetCellStruct(table, cell.nGroupX, cell.nGroupY).cGroup == 1)
						continue;	// 병합된 셀의 안쪽은 시작셀이 그린다
					// Spans from the cell's left and top to the edges after x2 and y2; with left
					// {0,30,70,100}, a start at x 1 reaching x2 2 is 100-30 = 70 wide.
					Rectangle rc = new Rectangle(ox + left[x], oy + top[y], left[x2 + 1] - left[x], top[y2 + 1] - top[y]);
					g.FillRectangle(new SolidBrush(r.lColorPaper), rc);
					g.DrawRectangle(Pens.Gray, rc);
					if (cell.text.Length > 0)
						g.DrawString(cell.text, Font, Brushes.Black, new RectangleF(rc.X + 2, rc.Y, rc.Width - 3, rc.Height), fmt);
				}
			}

			// Only the table holding the cursor gets the translucent blue overlay (alpha 60), and
			// only when the far corner lies inside this table.
			if (t == r.cursor_table)
			{
				int x1, y1, x2, y2;
				ReportLib.GetCursorZone(r, out x1, out y1, out x2, out y2);
				if (x2 < table.cell_x && y2 < table.cell_y)
				{
					Rectangle rc = new Rectangle(ox + left[x1], oy + top[y1], left[x2 + 1] - left[x1], top[y2 + 1] - top[y1]);
					g.FillRectangle(new SolidBrush(Color.FromArgb(60, 0, 0, 255)), rc);
					g.DrawRectangle(new Pen(Color.Blue, 2), rc);
				}
			}
		}
		#endregion

		#region 마우스, 키보드
		Point PaperPoint(Point pt)
		{
			// Subtracting the negative scroll offset maps a panel point to paper coordinates,
			// matching panelView_Paint; scrolled down 100, a click at y 10 is paper y 110.
			return new Point(pt.X - panelView.AutoScrollPosition.X, pt.Y - panelView.AutoScrollPosition.Y);
		}

		private void panelView_MouseDown(object sender, MouseEventArgs e)
		{
			int t, x, y;
			// Right and middle clicks, and clicks off every cell, leave the selection as it is.
			if (e.Button != MouseButtons.Left || HitCell(PaperPoint(e.Location), out t, out x, out y) == false) return;
			REPORT_STRUCT r = reportEdit;
			// Shift extends the selection only within the cursor's table; a shift-click elsewhere
			// starts a new selection. A shift-click does not start a drag.
			if ((ModifierKeys & Keys.Shift) != 0 && t == r.cursor_table)
			{
				r.cursor_x2 = x;
				r.cursor_y2 = y;
			}
			else
			{
				// 병합된 셀을 누르면 병합 영역 전체를 선택한다
				TABLE_STRUCT table = (TABLE_STRUCT)r.tableBuf[t];
				CELL_STRUCT cell = ReportLib.GetCellStruct(table, x, y);
				// A covered cell is replaced by its merge start, when that start lies inside the
				// table, before the cursor is placed.
				if (cell.cGroup == 2 && cell.nGroupX < table.cell_x && cell.nGroupY < table.cell_y)
				{
					x = cell.nGroupX;
					y = cell.nGroupY;
					cell = ReportLib.GetCellStruct(table, x, y);
				}
				// SetCursorPosition collapses the selection first; the far corner is then widened
				// to the merge's end, clamped to the last column and row.
				SetCursorPosition(r, t, x, y);
				if (cell.cGroup == 1)
				{
					r.cursor_x2 = Math.Min(cell.nGroupX, table.cell_x - 1);
					r.cursor_y2 = Math.Min(cell.nGroupY, table.cell_y - 1);
				}
				bSelecting = true;
			}
			Invalidate();
			DrawCellInfo(r);
		}

		private void panelView_MouseMove(object sender, MouseEventArgs e)
		{
			int t, x, y;
			if (bSelecting == false || HitCell(PaperPoint(e.Location), out t, out x, out y) == false) return;
			REPORT_STRUCT r = reportEdit;
			// Moves into another table or within the current far-corner cell cause no repaint, so
			// dragging does not redraw on every pixel.
			if (t != r.cursor_table || (x == r.cursor_x2 && y == r.cursor_y2)) return;
			r.cursor_x2 = x;
			r.cursor_y2 = y;
			Invalidate();
			DrawCellInfo(r);
		}

		private void panelView_MouseUp(object sender, MouseEventArgs e)
		{
			// A release of any button ends dragging.
			bSelecting = false;
		}

		/// <summary>Arrow keys move the cursor cell; with Shift they move the selection's far corner.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			int dx = 0, dy = 0;
			// Only the four arrows are handled here; every other key, including the menu
			// shortcuts, goes on to the base class.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left: dx = -1; break;
				case Keys.Right: dx = 1; break;
				case Keys.Up: dy = -1; break;
				case Keys.Down: dy = 1; break;
				default: return base.ProcessCmdKey(ref msg, keyData);
			}
			REPORT_STRUCT r = reportEdit;
			// With no valid cursor table an arrow is still consumed (true) but does nothing.
			if (r.cursor_table >= r.TableCount) return true;
			TABLE_STRUCT table = (TABLE_STRUCT)r.tableBuf[r.cursor_table];
			if ((keyData & Keys.Shift) != 0)
			{
				// The far corner is clamped into the table, so Shift+Left at column 0 stays at 0,
				// and Shift+Right at the last column of a 10-column table stays at 9.
				r.cursor_x2 = Math.Min(Math.Max(r.cursor_x2 + dx, 0), table.cell_x - 1);
				r.cursor_y2 = Math.Min(Math.Max(r.cursor_y2 + dy, 0), table.cell_y - 1);
				Invalidate();
				DrawCellInfo(r);
			}
			else
				SetCursorPosition(r, r.cursor_table, Math.Min(Math.Max(r.cursor_x1 + dx, 0), table.cell_x - 1),
					Math.Min(Math.Max(r.cursor_y1 + dy, 0), table.cell_y - 1));
			return true;
		}
		#endregion

		#region 메뉴
		private void menuItemEdit_DropDownOpening(object sender, System.EventArgs e)
		{
			string title = "";
			// The item text becomes the title the helper returns by ref, replacing the label each
			// time the menu opens.
			menuItemEditUndo.Enabled = ReportEditorUndo.IsPossibleEditUndo(this, ref title);
			menuItemEditUndo.Text = title;
			menuItemEditRedo.Enabled = ReportEditorUndo.IsPossibleEditRedo(this, ref title);
			menuItemEditRedo.Text = title;
			menuItemEditPaste.Enabled = ReportCopyPaste.IsPasteEnable();
			menuItemEditPasteNewTable.Enabled = ReportCopyPaste.IsPasteEnable();
		}

		// A disabled item ignores its shortcut; each command checks its own state, so the keys stay live.
		private void menuItemEdit_DropDownClosed(object sender, System.EventArgs e)
		{
			menuItemEditUndo.Enabled = menuItemEditRedo.Enabled = true;
			menuItemEditPaste.Enabled = menuItemEditPasteNewTable.Enabled = true;
		}

		private void menuItemEditUndo_Click(object sender, System.EventArgs e)
		{
			ReportEditorUndo.menuItemEditUndo_Click(this);
			SetChangeFlag();
			DrawCellInfo(reportEdit);
		}

		private void menuItemEditRedo_Click(object sender, System.EventArgs e)
		{
			ReportEditorUndo.menuItemEditRedo_Click(this);
			SetChangeFlag();
			DrawCellInfo(reportEdit);
		}

		private void menuItemEditCut_Click(object sender, System.EventArgs e)
		{
			// Cut, copy, paste and delete leave change flag, repaint and status line to the
			// helper; nothing follows the call here.
			ReportCopyPaste.OnEditCut(this);
		}

		private void menuItemEditCopy_Click(object sender, System.EventArgs e)
		{
			ReportCopyPaste.OnEditCopy(this);
		}

		private void menuItemEditPaste_Click(object sender, System.EventArgs e)
		{
			ReportCopyPaste.OnEditPaste(this);
		}

		private void menuItemEditPasteNewTable_Click(object sender, System.EventArgs e)
		{
			ReportCopyPaste.OnEditPasteNewTable(this);
		}

		private void menuItemEditDelete_Click(object sender, System.EventArgs e)
		{
			ReportCopyPaste.OnEditDel(this);
		}

		private void menuItemCellGroup_Click(object sender, System.EventArgs e)
		{
			ReportGroup.CellGroup(this);
		}

		private void menuItemCellUnGroup_Click(object sender, System.EventArgs e)
		{
			ReportGroup.CellUnGroup(this);
		}

		private void menuItemCellFormat_Click(object sender, System.EventArgs e)
		{
			// The dialog is filled from the form with SetItem, and only an OK result calls GetItem
			// to write back.
			FormDialogConfigCellFormat dlg = new FormDialogConfigCellFormat();
			dlg.SetItem(this);
			if (dlg.ShowDialog(this) == DialogResult.OK)
				dlg.GetItem(this);
		}

		// 셀 속성: 명령 셀은 속성 시트, 그 밖의 셀은 글 편집
		private void menuItemCellProperty_Click(object sender, System.EventArgs e)
		{
			// The panel's double-click also lands here, and the dialog opens before the second
			// button release reaches the panel, so the drag is ended first.
			bSelecting = false;
			ReportEditorProperty.ChangeProperty(this);
		}

		/// <summary>
		/// The header editor changes the report in place, so the undo entry is taken before it
		/// opens (head_foot 0 header, 1 footer).
		/// </summary>
		void EditHeadFoot(sbyte head_foot)
		{
			// The undo label follows the UI language: Korean, Chinese, otherwise English.
			if (Tools.IsLangKorean()) ReportEditorUndo.UndoSave(this, head_foot == 0 ? "머리글 편집" : "바닥글 편집");
			else if (Tools.IsLangChinese()) ReportEditorUndo.UndoSave(this, head_foot == 0 ? "自定义页眉" : "自定义页脚");
			else ReportEditorUndo.UndoSave(this, head_foot == 0 ? "Header" : "Footer");
			new FormHeaderEditor(reportEdit, head_foot).ShowDialog(this);
			// Whatever the dialog result, the report is marked changed and the scroll area is
			// recomputed, because band heights feed TableTop and ScrollUpdate.
			SetChangeFlag();
			ScrollUpdate();
			Invalidate();
		}

		private void menuItemReportHeader_Click(object sender, System.EventArgs e)
		{
			EditHeadFoot(0);
		}

		private void menuItemReportFooter_Click(object sender, System.EventArgs e)
		{
			EditHeadFoot(1);
		}

		private void menuItemReportPrintTime_Click(object sender, System.EventArgs e)
		{
			new FormDialogConfigPrintTime().ShowDialog(this);
		}
		#endregion
	}
}
