/*
 * Edits the display format of the report cell under the cursor in a modal dialog. SetItem copies
 * that cell's format into the controls and into two list-index fields. Checking a radio button
 * runs RadioTypeChanged, which enables only the controls that apply to that type and refills the
 * list with date/time or elapsed-time patterns. Choosing a list entry writes its index back into
 * the matching field. GetItem builds a fresh format from the controls and fields, records an undo
 * step, applies the format, and marks the report changed. SetItem must run before the dialog is
 * shown; otherwise both index fields stay at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoLib;
using NetTools;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// Cell Format
	/// </summary>
	public class FormDialogConfigCellFormat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonFormat0;
		private System.Windows.Forms.RadioButton radioButtonFormat1;
		private System.Windows.Forms.RadioButton radioButtonFormat2;
		private System.Windows.Forms.RadioButton radioButtonFormat3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown numericUpDownPointCount;
		private System.Windows.Forms.CheckBox checkBoxAddComma;
		private System.Windows.Forms.CheckBox checkBoxDisplayWeek;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ListBox m_list;

		/// <summary>
		/// Index into sList2 for the date/time type. It is kept in a field because the list is
		/// cleared and refilled whenever the type changes.
		/// </summary>
		private sbyte cDateTime;
		/// <summary>
		/// Index into sList3 for the elapsed-time type, kept for the same reason as cDateTime.
		/// </summary>
		private sbyte cTimeCount;

		/// <summary>
		/// The cell stores its position in this list, not the text. A stored index selects the
		/// entry at the same position, so reordering the list shows a different pattern for
		/// existing cells.
		/// </summary>
		readonly string [] sList2 = {
            "1999/1/2 3:30:12",
            "1999/1/2 3:30",
            "1999/1/2 3",
            "1999/1/2",
            "1999/1",
            "1999",
            "1999년1월2일 3시30분12초",
            "1999년1월2일 3시30분",
            "1999년1월2일 3시",
            "1999년1월2일",
            "1999년1월",
            "1999년",
            "1999年1月2日 3時30分12初",
            "1999年1月2日 3時30分",
            "1999年1月2日 3時",
            "1999年1月2日",
            "1999年1月",
            "1999年",
            "1/2 3:30:12",
            "2 3:30:12",
            "3:30:12",
            "30:12",
            "12",
            "1월2일 3시30분12초",
            "2일 3시30분12초",
            "3시30분12초",
            "30분12초",
            "12초",
            "1月2日 3時30分12初",
            "2日 3時30分12初",
            "3時30分12初",
            "30分12初",
            "12初",
            "1/2 3:30",
            "2 3:30",
            "3:30",
            "30",
            "1월2일 3시30분",
            "2일 3시30분",
            "3시30분",
            "30분",
            "1月2日 3時30分",
            "2日 3時30分",
            "3時30分",
            "30分",
            "1/2 3",
            "2 3",
            "3",
            "1월2일 3시",
            "2일 3시",
            "3시",
            "1月2日 3時",
            "2日 3時",
            "3時",
            "1/2",
            "2",
            "1월2일",
            "2일",
            "1月2日",
            "2日",
            "1",
            "1월",
            "1月"};

		/// <summary>
		/// Pattern list for type 3, addressed by cTimeCount in the same positional way as sList2.
		/// </summary>
		readonly string [] sList3 = {
            "3:30:12",
            "3시간30분12초",
            "3時間30分12初",
            "3:30",
            "30분12초",
            "30分12初",
            "12",
            "12초",
            "12初",
            "12시간34분",
            "3時間30分",
            "12:34"};

		// instance

		public FormDialogConfigCellFormat()
		{
			InitializeComponent();
		}

		// public method

		/// <summary>
		/// 다이얼로그의 아이템을 초기화.
		/// </summary>
		/// <param name="form">리포트 폼</param>
		public void SetItem(FormReportChild form)
		{
			ReportBasicLib.REPORT_STRUCT structure;

			structure = form.GetReportStruct();

			//////////////
			if(structure.cursor_table >= structure.TableCount)
				return ;

			// Reached only when the cursor table index is in range. Otherwise the controls keep
			// their designer defaults.
			ReportBasicLib.TABLE_STRUCT table;
			ReportBasicLib.CELL_STRUCT cell;

			table = (ReportBasicLib.TABLE_STRUCT)structure.tableBuf[structure.cursor_table];
			// Cells are stored row-major, so the index is y1 * cell_x + x1. For example, cell_x =
			// 5 and cursor (x1 = 2, y1 = 3) reads cell 17. Only this top-left cursor cell is read.
			cell = (ReportBasicLib.CELL_STRUCT)table.cellBuf[structure.cursor_y1*table.cell_x+structure.cursor_x1];

			// NumericUpDown throws if the value is outside Minimum..Maximum, where Maximum is 10.
			numericUpDownPointCount.Value = cell.format.cUnderPoint;

			checkBoxAddComma.Checked = (cell.format.bThousandComma == 1);
			checkBoxDisplayWeek.Checked = (cell.format.bWeekAdd == 1);

			// These must be set before the radio buttons below. Checking a button runs
			// RadioTypeChanged, which selects the list entry using these fields.
			cDateTime = cell.format.cDateTime;
			cTimeCount = cell.format.cTimeCount;

			radioButtonFormat0.Checked = (cell.format.cType==0);
			radioButtonFormat1.Checked = (cell.format.cType==1);
			radioButtonFormat2.Checked = (cell.format.cType==2);
			radioButtonFormat3.Checked = (cell.format.cType==3);
		}

		/// <summary>
		/// 다이얼로그의 아이템을 저장.
		/// </summary>
		/// <param name="form">리포트 폼</param>
		public void GetItem(FormReportChild form)
		{
			ReportBasicLib.DISPLAY_FORMAT_STRUCT format;

			// Starts from a new struct, so any format field not assigned here keeps its default
			// value.
			format = new ReportBasicLib.DISPLAY_FORMAT_STRUCT();

			format.cDateTime = cDateTime;
			format.cTimeCount = cTimeCount;

			// GetRadioPosition yields 0 when no button is checked.
			format.cType = (sbyte)GetRadioPosition();

			format.cUnderPoint = ConvertTool.ToSByte(numericUpDownPointCount.Value);

			format.bThousandComma = (checkBoxAddComma.Checked == true)?(sbyte)1:(sbyte)0;
			format.bWeekAdd = (checkBoxDisplayWeek.Checked == true)?(sbyte)1:(sbyte)0;

			// The undo entry is recorded before the format is applied. Its label follows the UI
			// language.
			if(NetTools.Tools.IsLangKorean() == true)
				ReportEditorUndo.UndoSave(form,"셀 표시형식 설정");
			else if(NetTools.Tools.IsLangChinese() == true)
				ReportEditorUndo.UndoSave(form,"设置单元格显示格式");
			else
				ReportEditorUndo.UndoSave(form,"Cell Display Format");

			SelectedCell.SelectedCellSetFormat(form.GetReportStruct(),format);

			// Marks the report modified and repaints it so the new format shows.
			form.SetChangeFlag();
			form.Invalidate();
		}

		// private method

		private void radioButtonFormat0_CheckedChanged(object sender, System.EventArgs e)
		{
			// All four handlers share one routine. It reads the currently checked button, so it
			// gives the same result whether raised for the button being checked or the one being
			// cleared.
			RadioTypeChanged();
		}

		private void radioButtonFormat1_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioTypeChanged();
		}

		private void radioButtonFormat2_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioTypeChanged();
		}

		private void radioButtonFormat3_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioTypeChanged();
		}

		/// <summary>
		/// Returns the index of the checked type button, or 0 when none is checked.
		/// </summary>
		private int GetRadioPosition()
		{
			int position;

			if(radioButtonFormat0.Checked == true)  position = 0; 
			else if(radioButtonFormat1.Checked == true)  position = 1; 
			else if(radioButtonFormat2.Checked == true)  position = 2; 
			else if(radioButtonFormat3.Checked == true)  position = 3; 
			else position = 0;

			return position;
		}

		// 기본서식, 숫자, 날짜/시간, 시간을 포멧팅할 숫자를 자릿수로 10을 넘지 않음.
		// 숫자 기능, 소수점, 1,000단위 구분기호
		// 날짜/시간 - 년/월/일, 일 시 분 초
		private void RadioTypeChanged()
		{
			// Type 0 enables nothing. Type 1 enables decimal places and the thousands comma. Type
			// 2 fills the list from sList2 and enables the list and weekday option. Type 3 fills
			// it from sList3 and enables the list only.
			int position;

			bool bPointEnabled;
			bool bThousandEnabled;
			bool bListEnabled;
			bool bWeekEnabled;

			position = GetRadioPosition();

			bPointEnabled = false;
			bThousandEnabled = false;
			bListEnabled = false;
			bWeekEnabled = false;

			m_list.Items.Clear();

			if(position == 0)
			{
			}
			else if(position == 1)
			{
				bThousandEnabled = true;
				bPointEnabled = true;
			}
			else if(position == 2)
			{
				for(int i=0;i<sList2.Length;i++)
					m_list.Items.Add(sList2[i]);

				// SelectedIndex must be between -1 and Items.Count - 1 or it throws. Setting it
				// raises m_list_SelectedIndexChanged, which stores the same value back.
				m_list.SelectedIndex = cDateTime;

				bListEnabled = true;
				bWeekEnabled = true;
			}
			else if(position == 3)
			{
				for(int i=0;i<sList3.Length;i++)
					m_list.Items.Add(sList3[i]);

				m_list.SelectedIndex = cTimeCount;

				bListEnabled = true;
			}

			numericUpDownPointCount.Enabled = bPointEnabled;
			checkBoxDisplayWeek.Enabled = bWeekEnabled;
			checkBoxAddComma.Enabled = bThousandEnabled;
			m_list.Enabled = bListEnabled;
		}

		/// <summary>
		/// Writes only the field for the current type, so the other type's index is kept when the
		/// user switches back.
		/// </summary>
		private void m_list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int position;

			position = GetRadioPosition();

			if(position == 2)
			{
				cDateTime = (sbyte)m_list.SelectedIndex;
			}
			else if(position == 3)
			{
				cTimeCount = (sbyte)m_list.SelectedIndex;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Cancel needs no handler, because the designer sets its DialogResult to Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#region 다이얼로그 - 메인 폼 디자이너에서 생성됨.

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 메인 폼 디자이너에서 생성된 코드
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormDialogConfigCellFormat));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonFormat3 = new System.Windows.Forms.RadioButton();
			this.radioButtonFormat2 = new System.Windows.Forms.RadioButton();
			this.radioButtonFormat1 = new System.Windows.Forms.RadioButton();
			this.radioButtonFormat0 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numericUpDownPointCount = new System.Windows.Forms.NumericUpDown();
			this.checkBoxAddComma = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayWeek = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_list = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointCount)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.radioButtonFormat3);
			this.groupBox1.Controls.Add(this.radioButtonFormat2);
			this.groupBox1.Controls.Add(this.radioButtonFormat1);
			this.groupBox1.Controls.Add(this.radioButtonFormat0);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// radioButtonFormat3
			// 
			this.radioButtonFormat3.AccessibleDescription = resources.GetString("radioButtonFormat3.AccessibleDescription");
			this.radioButtonFormat3.AccessibleName = resources.GetString("radioButtonFormat3.AccessibleName");
			this.radioButtonFormat3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonFormat3.Anchor")));
			this.radioButtonFormat3.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonFormat3.Appearance")));
			this.radioButtonFormat3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat3.BackgroundImage")));
			this.radioButtonFormat3.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat3.CheckAlign")));
			this.radioButtonFormat3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonFormat3.Dock")));
			this.radioButtonFormat3.Enabled = ((bool)(resources.GetObject("radioButtonFormat3.Enabled")));
			this.radioButtonFormat3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonFormat3.FlatStyle")));
			this.radioButtonFormat3.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonFormat3.Font")));
			this.radioButtonFormat3.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat3.Image")));
			this.radioButtonFormat3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat3.ImageAlign")));
			this.radioButtonFormat3.ImageIndex = ((int)(resources.GetObject("radioButtonFormat3.ImageIndex")));
			this.radioButtonFormat3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonFormat3.ImeMode")));
			this.radioButtonFormat3.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonFormat3.Location")));
			this.radioButtonFormat3.Name = "radioButtonFormat3";
			this.radioButtonFormat3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonFormat3.RightToLeft")));
			this.radioButtonFormat3.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonFormat3.Size")));
			this.radioButtonFormat3.TabIndex = ((int)(resources.GetObject("radioButtonFormat3.TabIndex")));
			this.radioButtonFormat3.Text = resources.GetString("radioButtonFormat3.Text");
			this.radioButtonFormat3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat3.TextAlign")));
			this.radioButtonFormat3.Visible = ((bool)(resources.GetObject("radioButtonFormat3.Visible")));
			this.radioButtonFormat3.CheckedChanged += new System.EventHandler(this.radioButtonFormat3_CheckedChanged);
			// 
			// radioButtonFormat2
			// 
			this.radioButtonFormat2.AccessibleDescription = resources.GetString("radioButtonFormat2.AccessibleDescription");
			this.radioButtonFormat2.AccessibleName = resources.GetString("radioButtonFormat2.AccessibleName");
			this.radioButtonFormat2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonFormat2.Anchor")));
			this.radioButtonFormat2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonFormat2.Appearance")));
			this.radioButtonFormat2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat2.BackgroundImage")));
			this.radioButtonFormat2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat2.CheckAlign")));
			this.radioButtonFormat2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonFormat2.Dock")));
			this.radioButtonFormat2.Enabled = ((bool)(resources.GetObject("radioButtonFormat2.Enabled")));
			this.radioButtonFormat2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonFormat2.FlatStyle")));
			this.radioButtonFormat2.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonFormat2.Font")));
			this.radioButtonFormat2.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat2.Image")));
			this.radioButtonFormat2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat2.ImageAlign")));
			this.radioButtonFormat2.ImageIndex = ((int)(resources.GetObject("radioButtonFormat2.ImageIndex")));
			this.radioButtonFormat2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonFormat2.ImeMode")));
			this.radioButtonFormat2.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonFormat2.Location")));
			this.radioButtonFormat2.Name = "radioButtonFormat2";
			this.radioButtonFormat2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonFormat2.RightToLeft")));
			this.radioButtonFormat2.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonFormat2.Size")));
			this.radioButtonFormat2.TabIndex = ((int)(resources.GetObject("radioButtonFormat2.TabIndex")));
			this.radioButtonFormat2.Text = resources.GetString("radioButtonFormat2.Text");
			this.radioButtonFormat2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat2.TextAlign")));
			this.radioButtonFormat2.Visible = ((bool)(resources.GetObject("radioButtonFormat2.Visible")));
			this.radioButtonFormat2.CheckedChanged += new System.EventHandler(this.radioButtonFormat2_CheckedChanged);
			// 
			// radioButtonFormat1
			// 
			this.radioButtonFormat1.AccessibleDescription = resources.GetString("radioButtonFormat1.AccessibleDescription");
			this.radioButtonFormat1.AccessibleName = resources.GetString("radioButtonFormat1.AccessibleName");
			this.radioButtonFormat1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonFormat1.Anchor")));
			this.radioButtonFormat1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonFormat1.Appearance")));
			this.radioButtonFormat1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat1.BackgroundImage")));
			this.radioButtonFormat1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat1.CheckAlign")));
			this.radioButtonFormat1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonFormat1.Dock")));
			this.radioButtonFormat1.Enabled = ((bool)(resources.GetObject("radioButtonFormat1.Enabled")));
			this.radioButtonFormat1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonFormat1.FlatStyle")));
			this.radioButtonFormat1.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonFormat1.Font")));
			this.radioButtonFormat1.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat1.Image")));
			this.radioButtonFormat1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat1.ImageAlign")));
			this.radioButtonFormat1.ImageIndex = ((int)(resources.GetObject("radioButtonFormat1.ImageIndex")));
			this.radioButtonFormat1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonFormat1.ImeMode")));
			this.radioButtonFormat1.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonFormat1.Location")));
			this.radioButtonFormat1.Name = "radioButtonFormat1";
			this.radioButtonFormat1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonFormat1.RightToLeft")));
			this.radioButtonFormat1.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonFormat1.Size")));
			this.radioButtonFormat1.TabIndex = ((int)(resources.GetObject("radioButtonFormat1.TabIndex")));
			this.radioButtonFormat1.Text = resources.GetString("radioButtonFormat1.Text");
			this.radioButtonFormat1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat1.TextAlign")));
			this.radioButtonFormat1.Visible = ((bool)(resources.GetObject("radioButtonFormat1.Visible")));
			this.radioButtonFormat1.CheckedChanged += new System.EventHandler(this.radioButtonFormat1_CheckedChanged);
			// 
			// radioButtonFormat0
			// 
			this.radioButtonFormat0.AccessibleDescription = resources.GetString("radioButtonFormat0.AccessibleDescription");
			this.radioButtonFormat0.AccessibleName = resources.GetString("radioButtonFormat0.AccessibleName");
			this.radioButtonFormat0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonFormat0.Anchor")));
			this.radioButtonFormat0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonFormat0.Appearance")));
			this.radioButtonFormat0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat0.BackgroundImage")));
			this.radioButtonFormat0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat0.CheckAlign")));
			this.radioButtonFormat0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonFormat0.Dock")));
			this.radioButtonFormat0.Enabled = ((bool)(resources.GetObject("radioButtonFormat0.Enabled")));
			this.radioButtonFormat0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonFormat0.FlatStyle")));
			this.radioButtonFormat0.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonFormat0.Font")));
			this.radioButtonFormat0.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFormat0.Image")));
			this.radioButtonFormat0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat0.ImageAlign")));
			this.radioButtonFormat0.ImageIndex = ((int)(resources.GetObject("radioButtonFormat0.ImageIndex")));
			this.radioButtonFormat0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonFormat0.ImeMode")));
			this.radioButtonFormat0.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonFormat0.Location")));
			this.radioButtonFormat0.Name = "radioButtonFormat0";
			this.radioButtonFormat0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonFormat0.RightToLeft")));
			this.radioButtonFormat0.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonFormat0.Size")));
			this.radioButtonFormat0.TabIndex = ((int)(resources.GetObject("radioButtonFormat0.TabIndex")));
			this.radioButtonFormat0.Text = resources.GetString("radioButtonFormat0.Text");
			this.radioButtonFormat0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFormat0.TextAlign")));
			this.radioButtonFormat0.Visible = ((bool)(resources.GetObject("radioButtonFormat0.Visible")));
			this.radioButtonFormat0.CheckedChanged += new System.EventHandler(this.radioButtonFormat0_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.numericUpDownPointCount);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// numericUpDownPointCount
			// 
			this.numericUpDownPointCount.AccessibleDescription = resources.GetString("numericUpDownPointCount.AccessibleDescription");
			this.numericUpDownPointCount.AccessibleName = resources.GetString("numericUpDownPointCount.AccessibleName");
			this.numericUpDownPointCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownPointCount.Anchor")));
			this.numericUpDownPointCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownPointCount.Dock")));
			this.numericUpDownPointCount.Enabled = ((bool)(resources.GetObject("numericUpDownPointCount.Enabled")));
			this.numericUpDownPointCount.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownPointCount.Font")));
			this.numericUpDownPointCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownPointCount.ImeMode")));
			this.numericUpDownPointCount.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownPointCount.Location")));
			this.numericUpDownPointCount.Maximum = new decimal(new int[] {
																			 10,
																			 0,
																			 0,
																			 0});
			this.numericUpDownPointCount.Name = "numericUpDownPointCount";
			this.numericUpDownPointCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownPointCount.RightToLeft")));
			this.numericUpDownPointCount.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownPointCount.Size")));
			this.numericUpDownPointCount.TabIndex = ((int)(resources.GetObject("numericUpDownPointCount.TabIndex")));
			this.numericUpDownPointCount.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownPointCount.TextAlign")));
			this.numericUpDownPointCount.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownPointCount.ThousandsSeparator")));
			this.numericUpDownPointCount.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownPointCount.UpDownAlign")));
			this.numericUpDownPointCount.Visible = ((bool)(resources.GetObject("numericUpDownPointCount.Visible")));
			// 
			// checkBoxAddComma
			// 
			this.checkBoxAddComma.AccessibleDescription = resources.GetString("checkBoxAddComma.AccessibleDescription");
			this.checkBoxAddComma.AccessibleName = resources.GetString("checkBoxAddComma.AccessibleName");
			this.checkBoxAddComma.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxAddComma.Anchor")));
			this.checkBoxAddComma.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxAddComma.Appearance")));
			this.checkBoxAddComma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxAddComma.BackgroundImage")));
			this.checkBoxAddComma.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxAddComma.CheckAlign")));
			this.checkBoxAddComma.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxAddComma.Dock")));
			this.checkBoxAddComma.Enabled = ((bool)(resources.GetObject("checkBoxAddComma.Enabled")));
			this.checkBoxAddComma.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxAddComma.FlatStyle")));
			this.checkBoxAddComma.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxAddComma.Font")));
			this.checkBoxAddComma.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxAddComma.Image")));
			this.checkBoxAddComma.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxAddComma.ImageAlign")));
			this.checkBoxAddComma.ImageIndex = ((int)(resources.GetObject("checkBoxAddComma.ImageIndex")));
			this.checkBoxAddComma.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxAddComma.ImeMode")));
			this.checkBoxAddComma.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxAddComma.Location")));
			this.checkBoxAddComma.Name = "checkBoxAddComma";
			this.checkBoxAddComma.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxAddComma.RightToLeft")));
			this.checkBoxAddComma.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxAddComma.Size")));
			this.checkBoxAddComma.TabIndex = ((int)(resources.GetObject("checkBoxAddComma.TabIndex")));
			this.checkBoxAddComma.Text = resources.GetString("checkBoxAddComma.Text");
			this.checkBoxAddComma.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxAddComma.TextAlign")));
			this.checkBoxAddComma.Visible = ((bool)(resources.GetObject("checkBoxAddComma.Visible")));
			// 
			// checkBoxDisplayWeek
			// 
			this.checkBoxDisplayWeek.AccessibleDescription = resources.GetString("checkBoxDisplayWeek.AccessibleDescription");
			this.checkBoxDisplayWeek.AccessibleName = resources.GetString("checkBoxDisplayWeek.AccessibleName");
			this.checkBoxDisplayWeek.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxDisplayWeek.Anchor")));
			this.checkBoxDisplayWeek.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxDisplayWeek.Appearance")));
			this.checkBoxDisplayWeek.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxDisplayWeek.BackgroundImage")));
			this.checkBoxDisplayWeek.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxDisplayWeek.CheckAlign")));
			this.checkBoxDisplayWeek.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxDisplayWeek.Dock")));
			this.checkBoxDisplayWeek.Enabled = ((bool)(resources.GetObject("checkBoxDisplayWeek.Enabled")));
			this.checkBoxDisplayWeek.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxDisplayWeek.FlatStyle")));
			this.checkBoxDisplayWeek.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxDisplayWeek.Font")));
			this.checkBoxDisplayWeek.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxDisplayWeek.Image")));
			this.checkBoxDisplayWeek.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxDisplayWeek.ImageAlign")));
			this.checkBoxDisplayWeek.ImageIndex = ((int)(resources.GetObject("checkBoxDisplayWeek.ImageIndex")));
			this.checkBoxDisplayWeek.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxDisplayWeek.ImeMode")));
			this.checkBoxDisplayWeek.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxDisplayWeek.Location")));
			this.checkBoxDisplayWeek.Name = "checkBoxDisplayWeek";
			this.checkBoxDisplayWeek.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxDisplayWeek.RightToLeft")));
			this.checkBoxDisplayWeek.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxDisplayWeek.Size")));
			this.checkBoxDisplayWeek.TabIndex = ((int)(resources.GetObject("checkBoxDisplayWeek.TabIndex")));
			this.checkBoxDisplayWeek.Text = resources.GetString("checkBoxDisplayWeek.Text");
			this.checkBoxDisplayWeek.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxDisplayWeek.TextAlign")));
			this.checkBoxDisplayWeek.Visible = ((bool)(resources.GetObject("checkBoxDisplayWeek.Visible")));
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.m_list);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// m_list
			// 
			this.m_list.AccessibleDescription = resources.GetString("m_list.AccessibleDescription");
			this.m_list.AccessibleName = resources.GetString("m_list.AccessibleName");
			this.m_list.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_list.Anchor")));
			this.m_list.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_list.BackgroundImage")));
			this.m_list.ColumnWidth = ((int)(resources.GetObject("m_list.ColumnWidth")));
			this.m_list.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_list.Dock")));
			this.m_list.Enabled = ((bool)(resources.GetObject("m_list.Enabled")));
			this.m_list.Font = ((System.Drawing.Font)(resources.GetObject("m_list.Font")));
			this.m_list.HorizontalExtent = ((int)(resources.GetObject("m_list.HorizontalExtent")));
			this.m_list.HorizontalScrollbar = ((bool)(resources.GetObject("m_list.HorizontalScrollbar")));
			this.m_list.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_list.ImeMode")));
			this.m_list.IntegralHeight = ((bool)(resources.GetObject("m_list.IntegralHeight")));
			this.m_list.ItemHeight = ((int)(resources.GetObject("m_list.ItemHeight")));
			this.m_list.Location = ((System.Drawing.Point)(resources.GetObject("m_list.Location")));
			this.m_list.Name = "m_list";
			this.m_list.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_list.RightToLeft")));
			this.m_list.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_list.ScrollAlwaysVisible")));
			this.m_list.Size = ((System.Drawing.Size)(resources.GetObject("m_list.Size")));
			this.m_list.TabIndex = ((int)(resources.GetObject("m_list.TabIndex")));
			this.m_list.Visible = ((bool)(resources.GetObject("m_list.Visible")));
			this.m_list.SelectedIndexChanged += new System.EventHandler(this.m_list_SelectedIndexChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = resources.GetString("buttonOK.AccessibleDescription");
			this.buttonOK.AccessibleName = resources.GetString("buttonOK.AccessibleName");
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOK.Dock")));
			this.buttonOK.Enabled = ((bool)(resources.GetObject("buttonOK.Enabled")));
			this.buttonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOK.FlatStyle")));
			this.buttonOK.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Font")));
			this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
			this.buttonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.ImageAlign")));
			this.buttonOK.ImageIndex = ((int)(resources.GetObject("buttonOK.ImageIndex")));
			this.buttonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOK.ImeMode")));
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOK.RightToLeft")));
			this.buttonOK.Size = ((System.Drawing.Size)(resources.GetObject("buttonOK.Size")));
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			this.buttonOK.Text = resources.GetString("buttonOK.Text");
			this.buttonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.TextAlign")));
			this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = resources.GetString("buttonCancel.AccessibleDescription");
			this.buttonCancel.AccessibleName = resources.GetString("buttonCancel.AccessibleName");
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
			this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
			this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
			this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
			this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
			this.buttonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancel.ImeMode")));
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancel.RightToLeft")));
			this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
			this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
			this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
			// 
			// FormDialogConfigCellFormat
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.checkBoxDisplayWeek);
			this.Controls.Add(this.checkBoxAddComma);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormDialogConfigCellFormat";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointCount)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
