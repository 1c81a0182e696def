/*
 * Lets the user edit the drawn lines and text boxes in either the header or the footer of a
 * REPORT_STRUCT. The constructor's head_foot value makes the choice, and every access goes through
 * GetHeadFootStruct. Panel mouse events go to handlers chosen by nToolNum. The move tool selects
 * objects and drags a working copy of the selection's coordinates, which is written back on
 * release. The line and text tools append new objects, select them and switch back to the move
 * tool. Paint redraws the paper and all objects, then overlays the line being drawn or the
 * selection handles. The toolbar, menu and double-click commands act on the object at nSelectPos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NetTools;
using ReportBasicLib;
using System.Resources;

namespace ReportModule
{
	/// <summary>
	/// Chooses which handlers panelEditor_MouseDown, MouseMove and MouseUp call; TOOL_MOVE is zero
	/// and is the starting value of nToolNum.
	/// </summary>
	public enum EnumToolNum
	{
		TOOL_MOVE = 0,
		TOOL_LINE,
		TOOL_TEXT
	};

	public class FormHeaderEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolBar toolBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton toolBarButtonToolMove;
		private System.Windows.Forms.ToolBarButton toolBarButtonToolLine;
		private System.Windows.Forms.ToolBarButton toolBarButtonToolText;
		private System.Windows.Forms.ToolBarButton sep4;
		private System.Windows.Forms.ToolBarButton toolBarButtonTextColor;
		private System.Windows.Forms.ToolBarButton toolBarButtonFont;
		private System.Windows.Forms.ToolBarButton sep7;
		private System.Windows.Forms.ToolBarButton toolBarButtonAlignLeft;
		private System.Windows.Forms.ToolBarButton toolBarButtonAlignCenter;
		private System.Windows.Forms.ToolBarButton toolBarButtonAlignRight;
		private System.Windows.Forms.Panel panelEditor;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItemClose;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemProperty;
		/// <summary>
		/// Report given to the constructor; GetHeadFootStruct picks its header or footer by
		/// bHeaderFooter.
		/// </summary>
		private REPORT_STRUCT	reportEdit;
		private EnumToolNum nToolNum = EnumToolNum.TOOL_MOVE;

		/// <summary>
		/// Press point of the current drag, set by the move and line tools; for the line tool it
		/// becomes the new line's first end.
		/// </summary>
		private int nStartX;
		private int nStartY;
		/// <summary>
		/// Last mouse position seen in a drag: MouseMoveMove adds the change since it to the
		/// working coordinates, and the line tool uses it as the moving second end.
		/// </summary>
		private int nOldMX;
		private int nOldMY;
		/// <summary>
		/// When true, nSelectPos indexes the selected object; each editing command returns early
		/// when this is false.
		/// </summary>
		private bool bSelectFlag = false;
		private int nSelectPos = 0;
		/// <summary>
		/// Handle grabbed for the current drag, from CheckConner; MOVE shifts all four coordinates.
		/// </summary>
		private EnumConner nSelectedConner;
		private int nSelectedObject;
		/// <summary>
		/// Working copy of the dragged object's coordinates, shown by Paint while bCaptureFlag is
		/// set and written back by LButtonUpMove; until then the stored object keeps its old place.
		/// </summary>
		private int nSelectedX1;
		private int nSelectedY1;
		private int nSelectedX2;
		private int nSelectedY2;
		/// <summary>
		/// 0 edits the report header; any other value edits the footer.
		/// </summary>
		private sbyte bHeaderFooter = 0;
		/// <summary>
		/// Set only between a line-tool press and its release, so Paint draws the line in progress
		/// instead of the selection.
		/// </summary>
		private bool bLineCreating = false;
		/// <summary>
		/// True while panelEditor holds mouse capture for a drag; the move handlers do nothing
		/// without it and the mouse-up handlers return early.
		/// </summary>
		private bool bCaptureFlag = false;

		/// <summary>
		/// Presses exactly one of the three tool toggles to match nToolNum; call it after each
		/// change of nToolNum so the toolbar matches the active handler.
		/// </summary>
		private void PushToolButton()
		{
			toolBarButtonToolMove.Pushed = (nToolNum == EnumToolNum.TOOL_MOVE);
			toolBarButtonToolLine.Pushed = (nToolNum == EnumToolNum.TOOL_LINE);
			toolBarButtonToolText.Pushed = (nToolNum == EnumToolNum.TOOL_TEXT);
		}
		
		public FormHeaderEditor(REPORT_STRUCT report, sbyte head_foot)
		{
			// Must run first, because it creates the buttons PushToolButton sets.
			InitializeComponent();
			bHeaderFooter = head_foot;
			reportEdit = report;
			PushToolButton();
			// The title language follows Tools.IsLangKorean, then Tools.IsLangChinese, and falls
			// back to English.
			if(bHeaderFooter == 0)
				if ( Tools.IsLangKorean() )	this.Text = "머리글 편집";
				else if( Tools.IsLangChinese() ) this.Text = "自定义页眉";
				else this.Text = "Header Editor";
			else
				if( Tools.IsLangKorean() ) this.Text = "바닥글 편집";
				else if ( Tools.IsLangChinese() ) this.Text = "自定义页脚";
				else this.Text = "Footer Editor";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Most sizes, texts and flags come from the form's resources. The Tag strings set on the
		/// toolbar buttons are what toolBar1_ButtonClick compares against.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormHeaderEditor));
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonToolMove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonToolLine = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonToolText = new System.Windows.Forms.ToolBarButton();
			this.sep4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonTextColor = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonFont = new System.Windows.Forms.ToolBarButton();
			this.sep7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAlignLeft = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAlignCenter = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAlignRight = new System.Windows.Forms.ToolBarButton();
			this.panelEditor = new System.Windows.Forms.Panel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemProperty = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemClose = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
			this.toolBar1.AccessibleDescription = ((string)(resources.GetObject("toolBar1.AccessibleDescription")));
			this.toolBar1.AccessibleName = ((string)(resources.GetObject("toolBar1.AccessibleName")));
			this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar1.Anchor")));
			this.toolBar1.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar1.Appearance")));
			this.toolBar1.AutoSize = ((bool)(resources.GetObject("toolBar1.AutoSize")));
			this.toolBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar1.BackgroundImage")));
			this.toolBar1.Buttons.Clear();
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButtonToolMove,
																						this.toolBarButtonToolLine,
																						this.toolBarButtonToolText,
																						this.sep4,
																						this.toolBarButtonTextColor,
																						this.toolBarButtonFont,
																						this.sep7,
																						this.toolBarButtonAlignLeft,
																						this.toolBarButtonAlignCenter,
																						this.toolBarButtonAlignRight});
			this.toolBar1.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar1.ButtonSize")));
			this.toolBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar1.Dock")));
			this.toolBar1.DropDownArrows = ((bool)(resources.GetObject("toolBar1.DropDownArrows")));
			this.toolBar1.Enabled = ((bool)(resources.GetObject("toolBar1.Enabled")));
			this.toolBar1.Font = ((System.Drawing.Font)(resources.GetObject("toolBar1.Font")));
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar1.ImeMode")));
			this.toolBar1.Location = ((System.Drawing.Point)(resources.GetObject("toolBar1.Location")));
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar1.RightToLeft")));
			this.toolBar1.ShowToolTips = ((bool)(resources.GetObject("toolBar1.ShowToolTips")));
			this.toolBar1.Size = ((System.Drawing.Size)(resources.GetObject("toolBar1.Size")));
			this.toolBar1.TabIndex = ((int)(resources.GetObject("toolBar1.TabIndex")));
			this.toolBar1.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar1.TextAlign")));
			this.toolBar1.Visible = ((bool)(resources.GetObject("toolBar1.Visible")));
			this.toolBar1.Wrappable = ((bool)(resources.GetObject("toolBar1.Wrappable")));
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButtonToolMove
			// 
			this.toolBarButtonToolMove.Enabled = ((bool)(resources.GetObject("toolBarButtonToolMove.Enabled")));
			this.toolBarButtonToolMove.ImageIndex = ((int)(resources.GetObject("toolBarButtonToolMove.ImageIndex")));
			this.toolBarButtonToolMove.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonToolMove.Tag = "toolBarButtonToolMove";
			this.toolBarButtonToolMove.Text = resources.GetString("toolBarButtonToolMove.Text");
			this.toolBarButtonToolMove.ToolTipText = resources.GetString("toolBarButtonToolMove.ToolTipText");
			this.toolBarButtonToolMove.Visible = ((bool)(resources.GetObject("toolBarButtonToolMove.Visible")));
			// 
			// toolBarButtonToolLine
			// 
			this.toolBarButtonToolLine.Enabled = ((bool)(resources.GetObject("toolBarButtonToolLine.Enabled")));
			this.toolBarButtonToolLine.ImageIndex = ((int)(resources.GetObject("toolBarButtonToolLine.ImageIndex")));
			this.toolBarButtonToolLine.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonToolLine.Tag = "toolBarButtonToolLine";
			this.toolBarButtonToolLine.Text = resources.GetString("toolBarButtonToolLine.Text");
			this.toolBarButtonToolLine.ToolTipText = resources.GetString("toolBarButtonToolLine.ToolTipText");
			this.toolBarButtonToolLine.Visible = ((bool)(resources.GetObject("toolBarButtonToolLine.Visible")));
			// 
			// toolBarButtonToolText
			// 
			this.toolBarButtonToolText.Enabled = ((bool)(resources.GetObject("toolBarButtonToolText.Enabled")));
			this.toolBarButtonToolText.ImageIndex = ((int)(resources.GetObject("toolBarButtonToolText.ImageIndex")));
			this.toolBarButtonToolText.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonToolText.Tag = "toolBarButtonToolText";
			this.toolBarButtonToolText.Text = resources.GetString("toolBarButtonToolText.Text");
			this.toolBarButtonToolText.ToolTipText = resources.GetString("toolBarButtonToolText.ToolTipText");
			this.toolBarButtonToolText.Visible = ((bool)(resources.GetObject("toolBarButtonToolText.Visible")));
			// 
			// sep4
			// 
			this.sep4.Enabled = ((bool)(resources.GetObject("sep4.Enabled")));
			this.sep4.ImageIndex = ((int)(resources.GetObject("sep4.ImageIndex")));
			this.sep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.sep4.Text = resources.GetString("sep4.Text");
			this.sep4.ToolTipText = resources.GetString("sep4.ToolTipText");
			this.sep4.Visible = ((bool)(resources.GetObject("sep4.Visible")));
			// 
			// toolBarButtonTextColor
			// 
			this.toolBarButtonTextColor.Enabled = ((bool)(resources.GetObject("toolBarButtonTextColor.Enabled")));
			this.toolBarButtonTextColor.ImageIndex = ((int)(resources.GetObject("toolBarButtonTextColor.ImageIndex")));
			this.toolBarButtonTextColor.Tag = "toolBarButtonTextColor";
			this.toolBarButtonTextColor.Text = resources.GetString("toolBarButtonTextColor.Text");
			this.toolBarButtonTextColor.ToolTipText = resources.GetString("toolBarButtonTextColor.ToolTipText");
			this.toolBarButtonTextColor.Visible = ((bool)(resources.GetObject("toolBarButtonTextColor.Visible")));
			// 
			// toolBarButtonFont
			// 
			this.toolBarButtonFont.Enabled = ((bool)(resources.GetObject("toolBarButtonFont.Enabled")));
			this.toolBarButtonFont.ImageIndex = ((int)(resources.GetObject("toolBarButtonFont.ImageIndex")));
			this.toolBarButtonFont.Tag = "toolBarButtonFont";
			this.toolBarButtonFont.Text = resources.GetString("toolBarButtonFont.Text");
			this.toolBarButtonFont.ToolTipText = resources.GetString("toolBarButtonFont.ToolTipText");
			this.toolBarButtonFont.Visible = ((bool)(resources.GetObject("toolBarButtonFont.Visible")));
			// 
			// sep7
			// 
			this.sep7.Enabled = ((bool)(resources.GetObject("sep7.Enabled")));
			this.sep7.ImageIndex = ((int)(resources.GetObject("sep7.ImageIndex")));
			this.sep7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.sep7.Text = resources.GetString("sep7.Text");
			this.sep7.ToolTipText = resources.GetString("sep7.ToolTipText");
			this.sep7.Visible = ((bool)(resources.GetObject("sep7.Visible")));
			// 
			// toolBarButtonAlignLeft
			// 
			this.toolBarButtonAlignLeft.Enabled = ((bool)(resources.GetObject("toolBarButtonAlignLeft.Enabled")));
			this.toolBarButtonAlignLeft.ImageIndex = ((int)(resources.GetObject("toolBarButtonAlignLeft.ImageIndex")));
			this.toolBarButtonAlignLeft.Tag = "toolBarButtonAlignLeft";
			this.toolBarButtonAlignLeft.Text = resources.GetString("toolBarButtonAlignLeft.Text");
			this.toolBarButtonAlignLeft.ToolTipText = resources.GetString("toolBarButtonAlignLeft.ToolTipText");
			this.toolBarButtonAlignLeft.Visible = ((bool)(resources.GetObject("toolBarButtonAlignLeft.Visible")));
			// 
			// toolBarButtonAlignCenter
			// 
			this.toolBarButtonAlignCenter.Enabled = ((bool)(resources.GetObject("toolBarButtonAlignCenter.Enabled")));
			this.toolBarButtonAlignCenter.ImageIndex = ((int)(resources.GetObject("toolBarButtonAlignCenter.ImageIndex")));
			this.toolBarButtonAlignCenter.Tag = "toolBarButtonAlignCenter";
			this.toolBarButtonAlignCenter.Text = resources.GetString("toolBarButtonAlignCenter.Text");
			this.toolBarButtonAlignCenter.ToolTipText = resources.GetString("toolBarButtonAlignCenter.ToolTipText");
			this.toolBarButtonAlignCenter.Visible = ((bool)(resources.GetObject("toolBarButtonAlignCenter.Visible")));
			// 
			// toolBarButtonAlignRight
			// 
			this.toolBarButtonAlignRight.Enabled = ((bool)(resources.GetObject("toolBarButtonAlignRight.Enabled")));
			this.toolBarButtonAlignRight.ImageIndex = ((int)(resources.GetObject("toolBarButtonAlignRight.ImageIndex")));
			this.toolBarButtonAlignRight.Tag = "toolBarButtonAlignRight";
			this.toolBarButtonAlignRight.Text = resources.GetString("toolBarButtonAlignRight.Text");
			this.toolBarButtonAlignRight.ToolTipText = resources.GetString("toolBarButtonAlignRight.ToolTipText");
			this.toolBarButtonAlignRight.Visible = ((bool)(resources.GetObject("toolBarButtonAlignRight.Visible")));
			// 
			// panelEditor
			// 
			this.panelEditor.AccessibleDescription = ((string)(resources.GetObject("panelEditor.AccessibleDescription")));
			this.panelEditor.AccessibleName = ((string)(resources.GetObject("panelEditor.AccessibleName")));
			this.panelEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelEditor.Anchor")));
			this.panelEditor.AutoScroll = ((bool)(resources.GetObject("panelEditor.AutoScroll")));
			this.panelEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelEditor.AutoScrollMargin")));
			this.panelEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelEditor.AutoScrollMinSize")));
			this.panelEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEditor.BackgroundImage")));
			this.panelEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelEditor.Dock")));
			this.panelEditor.Enabled = ((bool)(resources.GetObject("panelEditor.Enabled")));
			this.panelEditor.Font = ((System.Drawing.Font)(resources.GetObject("panelEditor.Font")));
			this.panelEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelEditor.ImeMode")));
			this.panelEditor.Location = ((System.Drawing.Point)(resources.GetObject("panelEditor.Location")));
			this.panelEditor.Name = "panelEditor";
			this.panelEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelEditor.RightToLeft")));
			this.panelEditor.Size = ((System.Drawing.Size)(resources.GetObject("panelEditor.Size")));
			this.panelEditor.TabIndex = ((int)(resources.GetObject("panelEditor.TabIndex")));
			this.panelEditor.Text = resources.GetString("panelEditor.Text");
			this.panelEditor.Visible = ((bool)(resources.GetObject("panelEditor.Visible")));
			this.panelEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelEditor_MouseUp);
			this.panelEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEditor_Paint);
			this.panelEditor.DoubleClick += new System.EventHandler(this.panelEditor_DoubleClick);
			this.panelEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelEditor_MouseMove);
			this.panelEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelEditor_MouseDown);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Silver;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1});
			this.mainMenu1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mainMenu1.RightToLeft")));
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemDelete,
																					  this.menuItemProperty,
																					  this.menuItem5,
																					  this.menuItemClose});
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Enabled = ((bool)(resources.GetObject("menuItemDelete.Enabled")));
			this.menuItemDelete.Index = 0;
			this.menuItemDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDelete.Shortcut")));
			this.menuItemDelete.ShowShortcut = ((bool)(resources.GetObject("menuItemDelete.ShowShortcut")));
			this.menuItemDelete.Text = resources.GetString("menuItemDelete.Text");
			this.menuItemDelete.Visible = ((bool)(resources.GetObject("menuItemDelete.Visible")));
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemProperty
			// 
			this.menuItemProperty.Enabled = ((bool)(resources.GetObject("menuItemProperty.Enabled")));
			this.menuItemProperty.Index = 1;
			this.menuItemProperty.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemProperty.Shortcut")));
			this.menuItemProperty.ShowShortcut = ((bool)(resources.GetObject("menuItemProperty.ShowShortcut")));
			this.menuItemProperty.Text = resources.GetString("menuItemProperty.Text");
			this.menuItemProperty.Visible = ((bool)(resources.GetObject("menuItemProperty.Visible")));
			this.menuItemProperty.Click += new System.EventHandler(this.menuItemProperty_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
			this.menuItem5.Index = 2;
			this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
			this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
			this.menuItem5.Text = resources.GetString("menuItem5.Text");
			this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
			// 
			// menuItemClose
			// 
			this.menuItemClose.Enabled = ((bool)(resources.GetObject("menuItemClose.Enabled")));
			this.menuItemClose.Index = 3;
			this.menuItemClose.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemClose.Shortcut")));
			this.menuItemClose.ShowShortcut = ((bool)(resources.GetObject("menuItemClose.ShowShortcut")));
			this.menuItemClose.Text = resources.GetString("menuItemClose.Text");
			this.menuItemClose.Visible = ((bool)(resources.GetObject("menuItemClose.Visible")));
			this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
			// 
			// FormHeaderEditor
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panelEditor);
			this.Controls.Add(this.toolBar1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormHeaderEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FormHeaderEditor_Load);
			this.ResumeLayout(false);
		}

		private void DrawLine(Graphics g, DRAW_OBJECT_LINE obj)
		{
			// Uses the line's own color and thickness; one pen is made and disposed per line on
			// each paint.
			Pen pen = new Pen(obj.color, obj.thick);
			g.DrawLine(pen, obj.x1, obj.y1, obj.x2, obj.y2);
			pen.Dispose();
		}

		private void DrawText(Graphics g, DRAW_OBJECT_TEXT obj)
		{
			Font font;
			StringFormat fmt = new StringFormat();

			font = new Font(obj.fontName, obj.fontSize, obj.fontStyle);
			// Box from (x1,y1) to (x2,y2): for example (10,20)-(110,50) lays the text in 100 by 30
			// pixels.
			Rectangle rc = new Rectangle(obj.x1, obj.y1, obj.x2-obj.x1, obj.y2-obj.y1);
			// Alignment 0 is near, 1 center, and any other value far.
			if( obj.align == 0 ) fmt.Alignment = StringAlignment.Near;
			else if( obj.align == 1 ) fmt.Alignment = StringAlignment.Center;
			else fmt.Alignment = StringAlignment.Far;
			SolidBrush brush = new SolidBrush(obj.color);
			g.DrawString(obj.text, font, brush, rc, fmt);
			brush.Dispose();
			font.Dispose();
			fmt.Dispose();
		}

		/// <summary>
		/// Single point where bHeaderFooter picks header or footer; every method here that reads or
		/// edits the block list gets it from this call.
		/// </summary>
		HEAD_FOOT_STRUCT GetHeadFootStruct()
		{
			REPORT_STRUCT r = reportEdit;
			if( bHeaderFooter == 0 )
				return r.header;
			else
				return r.footer;
		}

		/// <summary>
		/// Copies the object's two stored corners, or a line's two ends, into the ref arguments
		/// without reordering them; for a type other than line or text, the callers' initial zeros
		/// remain.
		/// </summary>
		private void GetObjectRect(int pos, ref int x1, ref int y1, ref int x2, ref int y2)
		{
			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[pos];
			if( obj.type == EnumDrawType.DRAW_TYPE_LINE )
			{
				DRAW_OBJECT_LINE line = (DRAW_OBJECT_LINE)obj.p;
				x1 = line.x1;
				y1 = line.y1;
				x2 = line.x2;
				y2 = line.y2;
				return;
			}
			else if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
			{
				DRAW_OBJECT_TEXT text = (DRAW_OBJECT_TEXT)obj.p;
				x1 = text.x1;
				y1 = text.y1;
				x2 = text.x2;
				y2 = text.y2;
				return;
			}
		}

		/// <summary>
		/// Counterpart of GetObjectRect: stores the four values as given into a line or text object
		/// and leaves other types alone.
		/// </summary>
		private void SetObjectRect(int pos, int x1, int y1, int x2, int y2)
		{
			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[pos];
			if( obj.type == EnumDrawType.DRAW_TYPE_LINE )
			{
				DRAW_OBJECT_LINE line = (DRAW_OBJECT_LINE)obj.p;
				line.x1 = x1;
				line.y1 = y1;
				line.x2 = x2;
				line.y2 = y2;
				return;
			}
			else if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
			{
				DRAW_OBJECT_TEXT text = (DRAW_OBJECT_TEXT)obj.p;
				text.x1 = x1;
				text.y1 = y1;
				text.x2 = x2;
				text.y2 = y2;
				return;
			}
		}

		/// <summary>
		/// Lines get two end handles (TWO); any other type is handled as a box with four corner
		/// handles (RECT).
		/// </summary>
		private EnumPointType GetPointType(int pos)
		{
			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[pos];
			if( obj.type == EnumDrawType.DRAW_TYPE_LINE )
				return EnumPointType.TWO;
			else
				return EnumPointType.RECT;
		}

		private void XorPoint(Graphics g, int x, int y)
		{
			// Fills a 6 by 6 semi-transparent blue square from x-3 to x+3, the same ±3 pixel zone
			// CheckConner tests.
			Rectangle pen = new Rectangle(x-3, y-3, 6, 6);
			Brush brush = new SolidBrush(Color.FromArgb(200, 0, 0, 255));
			g.FillRectangle(brush, pen);
			brush.Dispose();
		}

		/// <summary>
		/// With line_flag set, it first draws a black outline: the segment for TWO, or four edges
		/// for RECT. Handles are drawn in every case, so a selection that is not being dragged
		/// shows only handles.
		/// </summary>
		private void XorRect(Graphics g, int x1, int y1, int x2, int y2, EnumPointType point_type, bool line_flag)
		{
			if( line_flag )
			{
				Pen pen = new Pen(Color.Black, 1.0f);

				if( point_type == EnumPointType.TWO )
					g.DrawLine(pen, (int)x1, (int)y1, (int)x2, (int)y2);
				else
				{
					g.DrawLine(pen, (int)x1, (int)y1, (int)x2, (int)y1);
					g.DrawLine(pen, (int)x2, (int)y1, (int)x2, (int)y2);
					g.DrawLine(pen, (int)x2, (int)y2, (int)x1, (int)y2);
					g.DrawLine(pen, (int)x1, (int)y2, (int)x1, (int)y1);
				}
				pen.Dispose();
			}

			if( point_type == EnumPointType.TWO )
			{
				XorPoint(g, x1, y1);
				XorPoint(g, x2, y2);
			}
			else
			{
				XorPoint(g, x1, y1);
				XorPoint(g, x1, y2);
				XorPoint(g, x2, y1);
				XorPoint(g, x2, y2);
			}
		}

		private void panelEditor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int x1, y1, x2, y2;
			Rectangle rc;
			REPORT_STRUCT r = reportEdit;
			HEAD_FOOT_STRUCT y = GetHeadFootStruct();

			// The paper is as wide as ReportPrint.GetMaxTableWidth reports for the report, and as
			// high as the header or footer block.
			int maxwidth = ReportPrint.GetMaxTableWidth(r);

			rc = panelEditor.ClientRectangle;
			Graphics g = e.Graphics;
			
			// 바탕
			DrawClass.gcls(g, rc, Color.DarkGray);
			// 종이
			DrawClass.gcls(g, 0, 0, maxwidth, y.height, r.lColorPaper);

			// 객체
			for(int i=0;i<y.blockObject.Count;i++)
			{
				// Objects are painted in list order, so later ones cover earlier ones; types other
				// than line and text are skipped.
				DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[i];

				switch( obj.type )
				{
					case EnumDrawType.DRAW_TYPE_LINE:
						DrawLine(g, (DRAW_OBJECT_LINE)obj.p);
						break;

					case EnumDrawType.DRAW_TYPE_TEXT:
						DrawText(g, (DRAW_OBJECT_TEXT)obj.p);
						break;
				}
			}

			// 그려지고 있는 라인
			if( bLineCreating == true )
			{
				XorRect(g, nStartX, nStartY, nOldMX, nOldMY, EnumPointType.TWO, true);
			}
			else if( bSelectFlag == true )
			{
				x1=y1=x2=y2=0;

				GetObjectRect(nSelectPos, ref x1, ref y1, ref x2, ref y2);
				EnumPointType nType = GetPointType(nSelectPos);
				// During a drag the outline follows the working coordinates, not the stored object
				// read just above.
				if( bCaptureFlag )
				{
					x1 = nSelectedX1;
					y1 = nSelectedY1;
					x2 = nSelectedX2;
					y2 = nSelectedY2;
					XorRect(g, x1, y1, x2, y2, nType, true);
				}
				else
					XorRect(g, (int)x1, (int)y1, (int)x2, (int)y2, nType, false);
			}
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Matches on the button's Tag string; separators have no Tag and match nothing.
			if( (string)e.Button.Tag == "toolBarButtonToolMove" )
			{
				nToolNum = EnumToolNum.TOOL_MOVE;
				PushToolButton();
			}
			else if( (string)e.Button.Tag == "toolBarButtonToolLine" )
			{
				nToolNum = EnumToolNum.TOOL_LINE;
				PushToolButton();
			}
			else if( (string)e.Button.Tag == "toolBarButtonToolText" )
			{
				nToolNum = EnumToolNum.TOOL_TEXT;
				PushToolButton();
			}
			else if( (string)e.Button.Tag == "toolBarButtonTextColor" )
				ConfigTextColor();
			else if( (string)e.Button.Tag == "toolBarButtonFont" )
				ConfigTextFont();			
			else if( (string)e.Button.Tag == "toolBarButtonAlignLeft" )
				SetAlign(0);
							
			else if( (string)e.Button.Tag == "toolBarButtonAlignCenter" )
				SetAlign(1);
							
			else if( (string)e.Button.Tag == "toolBarButtonAlignRight" )
				SetAlign(2);
							
		}

		private void SetAlign(int type)
		{
			// type uses DrawText's coding (0 left, 1 center, 2 right); only text objects change,
			// but the panel always repaints.
			if(bSelectFlag==false) return;

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[nSelectPos];

			if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
			{
				DRAW_OBJECT_TEXT txt = (DRAW_OBJECT_TEXT)obj.p;
				txt.align = type;
			}

			panelEditor.Invalidate();
		}

		private void ConfigTextColor()
		{
			ColorDialog c = new ColorDialog();
			// The dialog opens even with no selection, in which case the chosen color goes
			// nowhere; lines and text both take it.
			if( c.ShowDialog() != DialogResult.OK )
				return;

			Color color = c.Color;

			if(bSelectFlag==false) return;

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[nSelectPos];

			if( obj.type == EnumDrawType.DRAW_TYPE_LINE )
			{
				DRAW_OBJECT_LINE line = (DRAW_OBJECT_LINE)obj.p;
				line.color = color;
			}
			else if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
			{
				DRAW_OBJECT_TEXT txt = (DRAW_OBJECT_TEXT)obj.p;
				txt.color = color;
			}

			panelEditor.Invalidate();
		}

		private Font GetSelectedFont()
		{
		    // The caller must dispose the result: Gulim 9 by default, or, for a selected text
		    // object, a font built from its name, size and style after the default is disposed.
		    Font font = new Font("Gulim", 9);

			if(bSelectFlag==false) return font;

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[nSelectPos];

			if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
			{
				DRAW_OBJECT_TEXT txt = (DRAW_OBJECT_TEXT)obj.p;
				font.Dispose();
				font = new Font(txt.fontName, txt.fontSize, txt.fontStyle);
			}

			return font;
		}

		private void ConfigTextFont()
		{
			// Both using blocks dispose the seed font and the dialog, also on the early returns;
			// only name, size and style are copied back, and only to text.
			using( Font f = GetSelectedFont())
			using( FontDialog fd = new FontDialog())
			{
				fd.Font = f;

				if( fd.ShowDialog() != DialogResult.OK )
					return;

				if(bSelectFlag==false) return;

				HEAD_FOOT_STRUCT y = GetHeadFootStruct();
				DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[nSelectPos];

				if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
				{
					DRAW_OBJECT_TEXT txt = (DRAW_OBJECT_TEXT)obj.p;
					txt.fontName = fd.Font.Name;
					txt.fontSize = fd.Font.Size;
					txt.fontStyle = fd.Font.Style;
				}

				panelEditor.Invalidate();
			}
		}

		#region EventHandler
		private void panelEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the left button reaches the tool handlers; MouseMove is sent on for any button,
			// and its handlers check bCaptureFlag.
			if( e.Button != System.Windows.Forms.MouseButtons.Left ) return;

			switch( nToolNum )
			{
				case EnumToolNum.TOOL_MOVE:
					LButtonDownMove(e);
					break;

				case EnumToolNum.TOOL_LINE:
					LButtonDownLine(e);
					break;

				case EnumToolNum.TOOL_TEXT:
					LButtonDownText(e);
					break;

				default:
					break;
			}
		}

		private void panelEditor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch( nToolNum )
			{
				case EnumToolNum.TOOL_MOVE:
					MouseMoveMove(e);
					break;

				case EnumToolNum.TOOL_LINE:
					MouseMoveLine(e);
					break;

				case EnumToolNum.TOOL_TEXT:
					MouseMoveText(e);
					break;

				default:
					break;
			}
		}

		private void panelEditor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button != System.Windows.Forms.MouseButtons.Left ) return;

			switch( nToolNum )
			{
				case EnumToolNum.TOOL_MOVE:
					LButtonUpMove(e);
					break;

				case EnumToolNum.TOOL_LINE:
					LButtonUpLine(e);
					break;

				case EnumToolNum.TOOL_TEXT:
					LButtonUpText(e);
					break;

				default:
					break;
			}
		}
		#endregion


		#region LButtonDown
		/// <summary>
		/// A first click on an object only selects it, a click on the already selected object
		/// starts a drag, and a click on empty paper clears the selection.
		/// </summary>
		private void LButtonDownMove(MouseEventArgs e)
		{
			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj;

			int x1=0, y1=0, x2=0, y2=0;

			// The first hit in list order wins, so where objects overlap the earliest one is
			// picked although the latest is drawn on top.
			for(int i=0;i<y.blockObject.Count;i++)
			{
				obj = (DRAW_ONE_OBJECT)y.blockObject[i];
				GetObjectRect(i, ref x1, ref y1, ref x2, ref y2);
				// When the first value of a pair is larger, the pair goes to Tools.Temp before the
				// bounds test below.
				if(x1 > x2) Tools.Temp(ref x1, ref x2);
				if(y1 > y2) Tools.Temp(ref y1, ref y2);

				// Three pixels of slack: for a box (10,20)-(110,50), a click at (8,52) hits
				// because 8 >= 7 and 52 <= 53.
				if( e.X >= x1-3 && e.Y >= y1-3
					&& e.X <= x2+3 && e.Y <= y2+3 )
				{
					if( bSelectFlag && nSelectPos == i )
					{
						EnumPointType nType = GetPointType(i);
						panelEditor.Capture = true;
						bCaptureFlag = true;

						// Reads the stored coordinates again, since the ones above may have gone
						// through Tools.Temp, so the corner test and the working copy use the
						// stored end order.
						GetObjectRect(i, ref x1, ref y1, ref x2, ref y2);
						nSelectedConner = CheckConner(x1, y1, x2, y2, e, nType);
						nSelectedObject = i;
						nOldMX = nStartX = e.X;
						nOldMY = nStartY = e.Y;

						nSelectedX1 = x1;
						nSelectedY1 = y1;
						nSelectedX2 = x2;
						nSelectedY2 = y2;
						panelEditor.Invalidate();

						return;
					}
					else
					{
						SetSelectFlag(i);
						panelEditor.Invalidate();
						return;
					}
				}
			}

			if( bSelectFlag == true )
			{
				bSelectFlag = false;
				panelEditor.Invalidate();
			}
		}

		private void LButtonDownLine(MouseEventArgs e)
		{
			// Both ends start at the press point; capture keeps moves outside the panel updating
			// nOldMX and nOldMY.
			nOldMX = nStartX = e.X;
			nOldMY = nStartY = e.Y;
			panelEditor.Capture = true;
			bCaptureFlag = true;
			bLineCreating = true;

			panelEditor.Invalidate();
		}

		private void LButtonDownText(MouseEventArgs e)
		{
			DRAW_OBJECT_TEXT txt = new DRAW_OBJECT_TEXT();
			txt.x1 = e.X;
			txt.y1 = e.Y;
			// Default box is 100 by 30: a click at (40,10) gives (40,10)-(140,40).
			txt.x2 = txt.x1 + 100;
			txt.y2 = txt.y1 + 30;
			txt.fontName = "Gulim";
			txt.fontSize = 9;
			txt.fontStyle = FontStyle.Regular;
			txt.color = Color.Black;
			txt.text = "Text";

			AddDrawObject(EnumDrawType.DRAW_TYPE_TEXT, txt);

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			SetSelectFlag(y.blockObject.Count - 1);

			nToolNum = EnumToolNum.TOOL_MOVE;
			PushToolButton();

			panelEditor.Invalidate();
		}

		/// <summary>
		/// Tests the first end before the second, so on a box under 6 pixels, where the zones
		/// overlap, LEFT_TOP wins. Any other point in the hit area returns MOVE.
		/// </summary>
		private EnumConner CheckConner(int x1, int y1, int x2, int y2, MouseEventArgs e, EnumPointType point_type)
		{
			if( e.X >= x1-3 && e.Y >= y1-3
				&& e.X <= x1+3 && e.Y <= y1+3 )
				return EnumConner.LEFT_TOP;

			else if( e.X >= x2-3 && e.Y >= y2-3
				&& e.X <= x2+3 && e.Y <= y2+3 )
				return EnumConner.RIGHT_BOTTOM;

			else if( point_type != EnumPointType.TWO ) // 가로, 세로 길이 조절
			{
				if( e.X >= x2-3 && e.Y >= y1-3
					&& e.X <= x2+3 && e.Y <= y1+3 )
					return EnumConner.RIGHT_TOP;

				else if( e.X >= x1-3 && e.Y >= y2-3
					&& e.X <= x1+3 && e.Y <= y2+3 )
					return EnumConner.LEFT_BOTTOM;
			}

			return EnumConner.MOVE;
		}

		/// <summary>
		/// Selects pos and loads its coordinates into the working copy; it takes no capture, so no
		/// drag starts.
		/// </summary>
		private void SetSelectFlag(int pos)
		{
			bSelectFlag = true;
			nSelectPos = pos;

			int x1=0, y1=0, x2=0, y2=0;

			GetObjectRect(pos, ref x1, ref y1, ref x2, ref y2);
			nSelectedX1 = x1;
			nSelectedY1 = y1;
			nSelectedX2 = x2;
			nSelectedY2 = y2;
		}

		private void AddDrawObject(EnumDrawType type, object p)
		{
			DRAW_ONE_OBJECT obj = new DRAW_ONE_OBJECT();
			obj.type = type;
			obj.p = p;

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			// Appends at the end; callers then select Count - 1 as the new object.
			y.blockObject.Add(obj);
		}
		#endregion

		#region MouseMove
		private void MouseMoveMove(MouseEventArgs e)
		{
			if( bCaptureFlag )
			{
				EnumPointType nType = GetPointType(nSelectedObject);

				// Change since the last move: from (50,50) to (53,48), x grows by 3 and y by -2.
				int gab_x = e.X - nOldMX;
				int gab_y = e.Y - nOldMY;

				// A corner handle moves one x and one y, so a corner can be dragged past its
				// opposite.
				if( nSelectedConner == EnumConner.LEFT_TOP )
				{
					nSelectedX1 += gab_x;
					nSelectedY1 += gab_y;
				}
				else if( nSelectedConner == EnumConner.RIGHT_TOP )
				{
					nSelectedX2 += gab_x;
					nSelectedY1 += gab_y;
				}
				else if( nSelectedConner == EnumConner.LEFT_BOTTOM )
				{
					nSelectedX1 += gab_x;
					nSelectedY2 += gab_y;
				}
				else if( nSelectedConner == EnumConner.RIGHT_BOTTOM )
				{
					nSelectedX2 += gab_x;
					nSelectedY2 += gab_y;
				}
				else
				{
					nSelectedX1 += gab_x;
					nSelectedY1 += gab_y;
					nSelectedX2 += gab_x;
					nSelectedY2 += gab_y;
				}

				nOldMX = e.X;
				nOldMY = e.Y;
				panelEditor.Invalidate();
			}
		}

		private void MouseMoveLine(MouseEventArgs e)
		{
			// Only the second end follows the mouse; the line object is added on release.
			if( bCaptureFlag )
			{
				nOldMX = e.X;
				nOldMY = e.Y;
				panelEditor.Invalidate();
			}
		}

		private void MouseMoveText(MouseEventArgs e)
		{
		}
		#endregion


		#region LButtonUp
		private void LButtonUpMove(MouseEventArgs e)
		{
			// Commits the working coordinates from the last move; the release position itself is
			// not used.
			if( !bCaptureFlag ) return;

			panelEditor.Capture = false;
			bCaptureFlag = false;

			SetObjectRect(nSelectedObject, nSelectedX1, nSelectedY1, nSelectedX2, nSelectedY2);

			panelEditor.Invalidate();
		}

		private void LButtonUpLine(MouseEventArgs e)
		{
			// Capture and the creating flag are cleared before the length check, so a click
			// without motion leaves the editor idle.
			if( !bCaptureFlag ) return;

			panelEditor.Capture = false;
			bCaptureFlag = false;
			bLineCreating = false;

			// 영역이 없는 그림이면
			if( nOldMX == nStartX && nOldMY == nStartY ) return;

			// 선을 그리다
			DRAW_OBJECT_LINE line = new DRAW_OBJECT_LINE();
			line.x1 = nStartX;
			line.y1 = nStartY;
			line.x2 = nOldMX;
			line.y2 = nOldMY;
			// New lines are black, 1 pixel thick, style 1; they are then selected and the tool
			// returns to move.
			line.thick = 1;
			line.style = 1;
			line.color = Color.Black;

			AddDrawObject(EnumDrawType.DRAW_TYPE_LINE, line);

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			SetSelectFlag(y.blockObject.Count - 1);

			nToolNum = EnumToolNum.TOOL_MOVE;
			PushToolButton();

			panelEditor.Invalidate();
		}

		private void LButtonUpText(MouseEventArgs e)
		{
		}
		#endregion

		private void PropertyChange()
		{
			// Runs only in move mode with a selection. Text gets a dialog for its string and lines
			// one for thickness. Changes apply only on OK, and the dialog is disposed either way.
			if( bSelectFlag == false ) return;
			if( nToolNum != EnumToolNum.TOOL_MOVE ) return;

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			DRAW_ONE_OBJECT obj = (DRAW_ONE_OBJECT)y.blockObject[nSelectPos];

			if( obj.type == EnumDrawType.DRAW_TYPE_TEXT )
			{
				DRAW_OBJECT_TEXT txt = (DRAW_OBJECT_TEXT)obj.p;

				DialogHeadToolText dst = new DialogHeadToolText();
				dst.textBox.Text = txt.text;
				if( dst.ShowDialog() == DialogResult.OK )
				{
					txt.text = dst.textBox.Text;
					panelEditor.Invalidate();
				}
				dst.Dispose();
			}
			else if( obj.type == EnumDrawType.DRAW_TYPE_LINE )
			{
				DRAW_OBJECT_LINE l = (DRAW_OBJECT_LINE)obj.p;
				DialogHeadToolLine dsl = new DialogHeadToolLine();
				dsl.nLineThick = l.thick;
                
				if( dsl.ShowDialog() == DialogResult.OK )
				{
					l.thick = dsl.nLineThick;
					panelEditor.Invalidate();
				}
				dsl.Dispose();
			}
		}

		private void panelEditor_DoubleClick(object sender, System.EventArgs e)
		{
			PropertyChange();
		}

		private void FormHeaderEditor_Load(object sender, System.EventArgs e)
		{
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			if( bSelectFlag == false ) return;

			HEAD_FOOT_STRUCT y = GetHeadFootStruct();
			// The selection is cleared, because nSelectPos would otherwise point at a shifted or
			// missing entry.
			y.blockObject.RemoveAt(nSelectPos);
			bSelectFlag = false;
			panelEditor.Invalidate();
		}

		private void menuItemProperty_Click(object sender, System.EventArgs e)
		{
			PropertyChange();
		}

		private void menuItemClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

	}
}
