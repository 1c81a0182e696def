/*
 * A modal WinForms dialog for configuring an Excel report. It offers start and end date-time
 * spinners, a list of data-identify entries, and an auto-save tab. The constructor loads
 * connection strings and the stored save policy, then pushes that policy into the tab's controls.
 * Every auto-save edit is routed to UpdateAutoSaveState, which rebuilds a sample save path and a
 * validation message. The autoSaveUpdating flag keeps these handlers quiet while code is writing
 * the controls. OK re-checks the auto-save settings, clamps the day spinners, and closes with
 * DialogResult.OK. Rows in m_list and entries in memberArr are kept at matching indexes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// ExcelReportConfig에 대한 요약 설명입니다.
	/// </summary>

	public class ExcelReportConfig : System.Windows.Forms.Form 
	{
	private System.Windows.Forms.GroupBox groupBox1;
	public System.Windows.Forms.ComboBox comboBox_Start_Data;
	private System.Windows.Forms.Button button_OK;
	private System.Windows.Forms.Button button_CANCEL;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.ColumnHeader columnHeader3;
	private System.Windows.Forms.ColumnHeader columnHeader4;
	private System.Windows.Forms.ColumnHeader columnHeader5;
	private System.Windows.Forms.ColumnHeader columnHeader6;
	private System.Windows.Forms.Button button_TYPE_ADD;
	private System.Windows.Forms.Button button_DELETE;
	private System.Windows.Forms.ColumnHeader columnHeader8;
	private System.Windows.Forms.ColumnHeader columnHeader9;
	private System.Windows.Forms.ColumnHeader columnHeader10;
	public System.Windows.Forms.ListView m_list;
	/// <summary>
	/// Holds one memberConfigStruct per m_list row, at the same index. Load only fills the list
	/// when this has been assigned before the form is shown.
	/// </summary>
	public System.Collections.ArrayList memberArr;
	private System.Windows.Forms.ColumnHeader columnHeader7;
	private System.Windows.Forms.Label label1;
	public System.Windows.Forms.ComboBox comboBox_Command_Type;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.Label label3;
	public System.Windows.Forms.NumericUpDown numericUpDown_sYear;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	public System.Windows.Forms.NumericUpDown numericUpDown_sMonth;
	public System.Windows.Forms.NumericUpDown numericUpDown_sDay;
	private System.Windows.Forms.Label label7;
	public System.Windows.Forms.NumericUpDown numericUpDown_sHour;
	public System.Windows.Forms.NumericUpDown numericUpDown_sMinute;
	public System.Windows.Forms.NumericUpDown numericUpDown_eMinute;
	private System.Windows.Forms.Label label6;
	public System.Windows.Forms.NumericUpDown numericUpDown_eHour;
	public System.Windows.Forms.NumericUpDown numericUpDown_eDay;
	private System.Windows.Forms.Label label8;
	public System.Windows.Forms.NumericUpDown numericUpDown_eMonth;
	private System.Windows.Forms.Label label9;
	public System.Windows.Forms.NumericUpDown numericUpDown_eYear;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Button button_Modify;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button button_OpenLog;
		private System.Windows.Forms.Label label_AutoSaveNote;
		private System.Windows.Forms.Label label_SaveRoot;
		private System.Windows.Forms.TextBox textBox_SaveRoot;
		private System.Windows.Forms.Button button_SaveRootBrowse;
		private System.Windows.Forms.Label label_SavePreset;
		private System.Windows.Forms.ComboBox comboBox_SavePreset;
		private System.Windows.Forms.Label label_ExistingFile;
		private System.Windows.Forms.ComboBox comboBox_ExistingFile;
		private System.Windows.Forms.Label label_FolderPattern;
		private System.Windows.Forms.TextBox textBox_FolderPattern;
		private System.Windows.Forms.Label label_FileNamePattern;
		private System.Windows.Forms.TextBox textBox_FileNamePattern;
		private System.Windows.Forms.Label label_PatternHelp;
		private System.Windows.Forms.Label label_SavePreview;
		private System.Windows.Forms.TextBox textBox_SavePreview;
		private System.Windows.Forms.Label label_SaveValidation;
		/// <summary>
		/// True while code is writing the auto-save controls, so their change handlers return at
		/// once instead of each rebuilding the preview.
		/// </summary>
		private bool autoSaveUpdating;
		/// <summary>
		/// A clone of the policy read at startup. AutoSavePolicyChanged compares the current
		/// controls against it.
		/// </summary>
		private ExcelReportSavePolicy loadedAutoSavePolicy;
	/// <summary>
	/// 필수 디자이너 변수입니다.
	/// </summary>
	private System.ComponentModel.Container components = null;
		/// <summary>
		/// Passed to every ReportDataIdentifyTypeSetting dialog, so it must be loaded before the
		/// add or modify buttons are used.
		/// </summary>
		ConnectionStringList dsnList=new ConnectionStringList();
	///////////////////////////////////////////////////////////////////////////////////////////

 		public ExcelReportConfig()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			dsnList.ConnectionStringLoad();
			BasicRptTool.checkAndReadMinListTime();
			// Must run after InitializeComponent, because it writes into the auto-save controls
			// that InitializeComponent creates.
			InitializeAutoSaveTab();
		}

		// 리소스를 사용하는 모든 부분 정리.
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

		#region Windows Form 디자이너에서 생성한 코드
		/////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelReportConfig));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_Start_Data = new System.Windows.Forms.ComboBox();
			this.comboBox_Command_Type = new System.Windows.Forms.ComboBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_CANCEL = new System.Windows.Forms.Button();
			this.button_OpenLog = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numericUpDown_eMinute = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDown_eHour = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_eDay = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDown_eMonth = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.numericUpDown_eYear = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.numericUpDown_sMinute = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDown_sHour = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_sDay = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDown_sMonth = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown_sYear = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.button_Modify = new System.Windows.Forms.Button();
			this.button_DELETE = new System.Windows.Forms.Button();
			this.button_TYPE_ADD = new System.Windows.Forms.Button();
			this.m_list = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label_AutoSaveNote = new System.Windows.Forms.Label();
			this.label_SaveRoot = new System.Windows.Forms.Label();
			this.textBox_SaveRoot = new System.Windows.Forms.TextBox();
			this.button_SaveRootBrowse = new System.Windows.Forms.Button();
			this.label_SavePreset = new System.Windows.Forms.Label();
			this.comboBox_SavePreset = new System.Windows.Forms.ComboBox();
			this.label_ExistingFile = new System.Windows.Forms.Label();
			this.comboBox_ExistingFile = new System.Windows.Forms.ComboBox();
			this.label_FolderPattern = new System.Windows.Forms.Label();
			this.textBox_FolderPattern = new System.Windows.Forms.TextBox();
			this.label_FileNamePattern = new System.Windows.Forms.Label();
			this.textBox_FileNamePattern = new System.Windows.Forms.TextBox();
			this.label_PatternHelp = new System.Windows.Forms.Label();
			this.label_SavePreview = new System.Windows.Forms.Label();
			this.textBox_SavePreview = new System.Windows.Forms.TextBox();
			this.label_SaveValidation = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sYear)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.comboBox_Start_Data);
			this.groupBox1.Controls.Add(this.comboBox_Command_Type);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// comboBox_Start_Data
			// 
			this.comboBox_Start_Data.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Start_Data, "comboBox_Start_Data");
			this.comboBox_Start_Data.Items.AddRange(new object[] {
            resources.GetString("comboBox_Start_Data.Items"),
            resources.GetString("comboBox_Start_Data.Items1"),
            resources.GetString("comboBox_Start_Data.Items2"),
            resources.GetString("comboBox_Start_Data.Items3"),
            resources.GetString("comboBox_Start_Data.Items4"),
            resources.GetString("comboBox_Start_Data.Items5"),
            resources.GetString("comboBox_Start_Data.Items6"),
            resources.GetString("comboBox_Start_Data.Items7"),
            resources.GetString("comboBox_Start_Data.Items8"),
            resources.GetString("comboBox_Start_Data.Items9"),
            resources.GetString("comboBox_Start_Data.Items10"),
            resources.GetString("comboBox_Start_Data.Items11"),
            resources.GetString("comboBox_Start_Data.Items12"),
            resources.GetString("comboBox_Start_Data.Items13"),
            resources.GetString("comboBox_Start_Data.Items14")});
			this.comboBox_Start_Data.Name = "comboBox_Start_Data";
			// 
			// comboBox_Command_Type
			// 
			this.comboBox_Command_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Command_Type, "comboBox_Command_Type");
			this.comboBox_Command_Type.Items.AddRange(new object[] {
            resources.GetString("comboBox_Command_Type.Items"),
            resources.GetString("comboBox_Command_Type.Items1"),
            resources.GetString("comboBox_Command_Type.Items2"),
            resources.GetString("comboBox_Command_Type.Items3"),
            resources.GetString("comboBox_Command_Type.Items4"),
            resources.GetString("comboBox_Command_Type.Items5"),
            resources.GetString("comboBox_Command_Type.Items6"),
            resources.GetString("comboBox_Command_Type.Items7"),
            resources.GetString("comboBox_Command_Type.Items8"),
            resources.GetString("comboBox_Command_Type.Items9"),
            resources.GetString("comboBox_Command_Type.Items10"),
            resources.GetString("comboBox_Command_Type.Items11"),
            resources.GetString("comboBox_Command_Type.Items12"),
            resources.GetString("comboBox_Command_Type.Items13"),
            resources.GetString("comboBox_Command_Type.Items14")});
			this.comboBox_Command_Type.Name = "comboBox_Command_Type";
			this.comboBox_Command_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Command_Type_SelectedIndexChanged);
			// 
			// button_OK
			// 
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.Name = "button_OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_CANCEL
			// 
			this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.button_CANCEL, "button_CANCEL");
			this.button_CANCEL.Name = "button_CANCEL";
			// 
			// button_OpenLog
			// 
			resources.ApplyResources(this.button_OpenLog, "button_OpenLog");
			this.button_OpenLog.Name = "button_OpenLog";
			this.button_OpenLog.Click += new System.EventHandler(this.button_OpenLog_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.numericUpDown_eMinute);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.numericUpDown_eHour);
			this.groupBox2.Controls.Add(this.numericUpDown_eDay);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.numericUpDown_eMonth);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.numericUpDown_eYear);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.numericUpDown_sMinute);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.numericUpDown_sHour);
			this.groupBox2.Controls.Add(this.numericUpDown_sDay);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.numericUpDown_sMonth);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.numericUpDown_sYear);
			this.groupBox2.Controls.Add(this.label3);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// numericUpDown_eMinute
			// 
			resources.ApplyResources(this.numericUpDown_eMinute, "numericUpDown_eMinute");
			this.numericUpDown_eMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown_eMinute.Name = "numericUpDown_eMinute";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// numericUpDown_eHour
			// 
			resources.ApplyResources(this.numericUpDown_eHour, "numericUpDown_eHour");
			this.numericUpDown_eHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown_eHour.Name = "numericUpDown_eHour";
			// 
			// numericUpDown_eDay
			// 
			resources.ApplyResources(this.numericUpDown_eDay, "numericUpDown_eDay");
			this.numericUpDown_eDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_eDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_eDay.Name = "numericUpDown_eDay";
			this.numericUpDown_eDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// numericUpDown_eMonth
			// 
			resources.ApplyResources(this.numericUpDown_eMonth, "numericUpDown_eMonth");
			this.numericUpDown_eMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numericUpDown_eMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_eMonth.Name = "numericUpDown_eMonth";
			this.numericUpDown_eMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// numericUpDown_eYear
			// 
			resources.ApplyResources(this.numericUpDown_eYear, "numericUpDown_eYear");
			this.numericUpDown_eYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
			this.numericUpDown_eYear.Name = "numericUpDown_eYear";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// numericUpDown_sMinute
			// 
			resources.ApplyResources(this.numericUpDown_sMinute, "numericUpDown_sMinute");
			this.numericUpDown_sMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown_sMinute.Name = "numericUpDown_sMinute";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// numericUpDown_sHour
			// 
			resources.ApplyResources(this.numericUpDown_sHour, "numericUpDown_sHour");
			this.numericUpDown_sHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown_sHour.Name = "numericUpDown_sHour";
			// 
			// numericUpDown_sDay
			// 
			resources.ApplyResources(this.numericUpDown_sDay, "numericUpDown_sDay");
			this.numericUpDown_sDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_sDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_sDay.Name = "numericUpDown_sDay";
			this.numericUpDown_sDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// numericUpDown_sMonth
			// 
			resources.ApplyResources(this.numericUpDown_sMonth, "numericUpDown_sMonth");
			this.numericUpDown_sMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numericUpDown_sMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_sMonth.Name = "numericUpDown_sMonth";
			this.numericUpDown_sMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// numericUpDown_sYear
			// 
			resources.ApplyResources(this.numericUpDown_sYear, "numericUpDown_sYear");
			this.numericUpDown_sYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
			this.numericUpDown_sYear.Name = "numericUpDown_sYear";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.button_Modify);
			this.tabPage2.Controls.Add(this.button_DELETE);
			this.tabPage2.Controls.Add(this.button_TYPE_ADD);
			this.tabPage2.Controls.Add(this.m_list);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			// 
			// button_Modify
			// 
			resources.ApplyResources(this.button_Modify, "button_Modify");
			this.button_Modify.Name = "button_Modify";
			this.button_Modify.Click += new System.EventHandler(this.button_Modify_Click);
			// 
			// button_DELETE
			// 
			resources.ApplyResources(this.button_DELETE, "button_DELETE");
			this.button_DELETE.Name = "button_DELETE";
			this.button_DELETE.Click += new System.EventHandler(this.button_DELETE_Click);
			// 
			// button_TYPE_ADD
			// 
			resources.ApplyResources(this.button_TYPE_ADD, "button_TYPE_ADD");
			this.button_TYPE_ADD.Name = "button_TYPE_ADD";
			this.button_TYPE_ADD.Click += new System.EventHandler(this.button_TYPE_ADD_Click);
			// 
			// m_list
			// 
			this.m_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader7});
			this.m_list.FullRowSelect = true;
			this.m_list.HideSelection = false;
			resources.ApplyResources(this.m_list, "m_list");
			this.m_list.Name = "m_list";
			this.m_list.UseCompatibleStateImageBehavior = false;
			this.m_list.View = System.Windows.Forms.View.Details;
			this.m_list.DoubleClick += new System.EventHandler(this.m_list_DoubleClick);
			// 
			// columnHeader8
			// 
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			// 
			// columnHeader9
			// 
			resources.ApplyResources(this.columnHeader9, "columnHeader9");
			// 
			// columnHeader10
			// 
			resources.ApplyResources(this.columnHeader10, "columnHeader10");
			// 
			// columnHeader7
			// 
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label_SaveValidation);
			this.tabPage3.Controls.Add(this.textBox_SavePreview);
			this.tabPage3.Controls.Add(this.label_SavePreview);
			this.tabPage3.Controls.Add(this.label_PatternHelp);
			this.tabPage3.Controls.Add(this.textBox_FileNamePattern);
			this.tabPage3.Controls.Add(this.label_FileNamePattern);
			this.tabPage3.Controls.Add(this.textBox_FolderPattern);
			this.tabPage3.Controls.Add(this.label_FolderPattern);
			this.tabPage3.Controls.Add(this.comboBox_ExistingFile);
			this.tabPage3.Controls.Add(this.label_ExistingFile);
			this.tabPage3.Controls.Add(this.comboBox_SavePreset);
			this.tabPage3.Controls.Add(this.label_SavePreset);
			this.tabPage3.Controls.Add(this.button_SaveRootBrowse);
			this.tabPage3.Controls.Add(this.textBox_SaveRoot);
			this.tabPage3.Controls.Add(this.label_SaveRoot);
			this.tabPage3.Controls.Add(this.label_AutoSaveNote);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			// 
			// label_AutoSaveNote
			// 
			resources.ApplyResources(this.label_AutoSaveNote, "label_AutoSaveNote");
			this.label_AutoSaveNote.Name = "label_AutoSaveNote";
			// 
			// label_SaveRoot
			// 
			resources.ApplyResources(this.label_SaveRoot, "label_SaveRoot");
			this.label_SaveRoot.Name = "label_SaveRoot";
			// 
			// textBox_SaveRoot
			// 
			resources.ApplyResources(this.textBox_SaveRoot, "textBox_SaveRoot");
			this.textBox_SaveRoot.Name = "textBox_SaveRoot";
			this.textBox_SaveRoot.TextChanged += new System.EventHandler(this.autoSaveControl_Changed);
			// 
			// button_SaveRootBrowse
			// 
			resources.ApplyResources(this.button_SaveRootBrowse, "button_SaveRootBrowse");
			this.button_SaveRootBrowse.Name = "button_SaveRootBrowse";
			this.button_SaveRootBrowse.Click += new System.EventHandler(this.button_SaveRootBrowse_Click);
			// 
			// label_SavePreset
			// 
			resources.ApplyResources(this.label_SavePreset, "label_SavePreset");
			this.label_SavePreset.Name = "label_SavePreset";
			// 
			// comboBox_SavePreset
			// 
			this.comboBox_SavePreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_SavePreset, "comboBox_SavePreset");
			this.comboBox_SavePreset.Items.AddRange(new object[] {
            resources.GetString("comboBox_SavePreset.Items"),
            resources.GetString("comboBox_SavePreset.Items1"),
            resources.GetString("comboBox_SavePreset.Items2"),
            resources.GetString("comboBox_SavePreset.Items3"),
            resources.GetString("comboBox_SavePreset.Items4")});
			this.comboBox_SavePreset.Name = "comboBox_SavePreset";
			this.comboBox_SavePreset.SelectedIndexChanged += new System.EventHandler(this.comboBox_SavePreset_SelectedIndexChanged);
			// 
			// label_ExistingFile
			// 
			resources.ApplyResources(this.label_ExistingFile, "label_ExistingFile");
			this.label_ExistingFile.Name = "label_ExistingFile";
			// 
			// comboBox_ExistingFile
			// 
			this.comboBox_ExistingFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_ExistingFile, "comboBox_ExistingFile");
			this.comboBox_ExistingFile.Items.AddRange(new object[] {
            resources.GetString("comboBox_ExistingFile.Items"),
            resources.GetString("comboBox_ExistingFile.Items1"),
            resources.GetString("comboBox_ExistingFile.Items2")});
			this.comboBox_ExistingFile.Name = "comboBox_ExistingFile";
			this.comboBox_ExistingFile.SelectedIndexChanged += new System.EventHandler(this.autoSaveControl_Changed);
			// 
			// label_FolderPattern
			// 
			resources.ApplyResources(this.label_FolderPattern, "label_FolderPattern");
			this.label_FolderPattern.Name = "label_FolderPattern";
			// 
			// textBox_FolderPattern
			// 
			resources.ApplyResources(this.textBox_FolderPattern, "textBox_FolderPattern");
			this.textBox_FolderPattern.Name = "textBox_FolderPattern";
			this.textBox_FolderPattern.TextChanged += new System.EventHandler(this.autoSaveControl_Changed);
			// 
			// label_FileNamePattern
			// 
			resources.ApplyResources(this.label_FileNamePattern, "label_FileNamePattern");
			this.label_FileNamePattern.Name = "label_FileNamePattern";
			// 
			// textBox_FileNamePattern
			// 
			resources.ApplyResources(this.textBox_FileNamePattern, "textBox_FileNamePattern");
			this.textBox_FileNamePattern.Name = "textBox_FileNamePattern";
			this.textBox_FileNamePattern.TextChanged += new System.EventHandler(this.autoSaveControl_Changed);
			// 
			// label_PatternHelp
			// 
			resources.ApplyResources(this.label_PatternHelp, "label_PatternHelp");
			this.label_PatternHelp.Name = "label_PatternHelp";
			// 
			// label_SavePreview
			// 
			resources.ApplyResources(this.label_SavePreview, "label_SavePreview");
			this.label_SavePreview.Name = "label_SavePreview";
			// 
			// textBox_SavePreview
			// 
			resources.ApplyResources(this.textBox_SavePreview, "textBox_SavePreview");
			this.textBox_SavePreview.Name = "textBox_SavePreview";
			this.textBox_SavePreview.ReadOnly = true;
			// 
			// label_SaveValidation
			// 
			resources.ApplyResources(this.label_SaveValidation, "label_SaveValidation");
			this.label_SaveValidation.Name = "label_SaveValidation";
			// 
			// ExcelReportConfig
			// 
			this.AcceptButton = this.button_OK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.button_CANCEL;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_CANCEL);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_OpenLog);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExcelReportConfig";
			this.Load += new System.EventHandler(this.ExcelReportConfig_Load);
			this.groupBox1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_eYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sYear)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion


		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// Validation comes first, so an invalid auto-save setup returns before the date
			// spinners are touched. On failure it has already switched to the auto-save tab.
			if (!ValidateAutoSaveBeforeClose())
			{
				// button_OK carries no DialogResult, so the dialog stays open for the user to fix
				// the auto-save settings.
				return;
			}
			// The day spinners accept up to 31, so each day is lowered to the limit getmonthlimit
			// gives for its year and month. For example, a limit of 30 turns day 31 into 30, while
			// day 12 is left as it is.
			int monthlimit=NetTools.TimeUtil.getmonthlimit((int)numericUpDown_sYear.Value, (int)numericUpDown_sMonth.Value);
			if((int)numericUpDown_sDay.Value>monthlimit)numericUpDown_sDay.Value=monthlimit;
			monthlimit=NetTools.TimeUtil.getmonthlimit((int)numericUpDown_eYear.Value, (int)numericUpDown_eMonth.Value);
			if((int)numericUpDown_eDay.Value>monthlimit)numericUpDown_eDay.Value=monthlimit;
			DialogResult = DialogResult.OK;
			this.Close();
		}
		/// <summary>
		/// Returns true only for an index in the range 0 to dataTypeMaxCount-1 of
		/// BasicRptTool.data[0]. With a count of 5, index 4 gives true, while 5 or -1 (no
		/// selection) gives false.
		/// </summary>
		private bool isDsnNeeded(int index)
		{
			if(!(index<0 || index>=BasicRptTool.data[0].dataTypeMaxCount))
				return true;
			return false;
		}
		private void button_TYPE_ADD_Click(object sender, System.EventArgs e)
		{
			memberConfigStruct newMember=new memberConfigStruct();
			ListViewItem typeSelectedItem;
			// The dialog receives the list, the DSN list and the new member, with the flag set to
			// true. After it closes, bOkFlag decides whether a row is added.
			ReportDataIdentifyTypeSetting rs=new ReportDataIdentifyTypeSetting(m_list,dsnList,newMember,true);
			rs.ShowDialog(this);
			if(rs.bOkFlag)
			{
				// Columns are filled in order: name, data type, DSN (blank when the chosen type
				// needs none), and the no-data string.
				typeSelectedItem=new ListViewItem();
				typeSelectedItem.Text=rs.textBox_CHAR.Text;
				typeSelectedItem.SubItems.Add(rs.comboBox_Data_Type.Text);
				if(isDsnNeeded(rs.comboBox_Data_Type.SelectedIndex))
				{
					typeSelectedItem.SubItems.Add(rs.comboBox_DSN_Name.Text);
					newMember.dsnName=rs.comboBox_DSN_Name.Text;
				}
				else
				{
					typeSelectedItem.SubItems.Add("");
					newMember.dsnName="";
				}
				typeSelectedItem.SubItems.Add(rs.textBox_None_Data_String.Text);
				m_list.Items.Add(typeSelectedItem);
				// Appending here, right after the row is added, keeps memberArr indexes aligned
				// with m_list rows.
				this.memberArr.Add(rs.newMember);
			}
		}

		private void button_DELETE_Click(object sender, System.EventArgs e)
		{
			if(m_list.SelectedItems.Count==0)
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("삭제하고 싶은 항목을 선택한 후 다시 하세요.","선택 오류");
				else if(Tools.IsLangChinese())
					MessageBox.Show("请选择要删除的项。","选择错误");
				else
					MessageBox.Show("Please Select Item. (Delete)","Select Error");
				return;
			}
			int selectedItemIndex=0;
			// Only the first selected row is removed. The same index is then used for memberArr,
			// and the bounds check skips the array when it has no entry at that position.
			selectedItemIndex=m_list.SelectedItems[0].Index;
			m_list.Items.RemoveAt(selectedItemIndex);
			if(selectedItemIndex>=0 && selectedItemIndex<memberArr.Count)
				memberArr.RemoveAt(selectedItemIndex);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fdlg=new OpenFileDialog();
			fdlg.CheckFileExists=false;
			fdlg.DefaultExt="xls";
			fdlg.FileName="";
			fdlg.ValidateNames=false;
			fdlg.ShowDialog(this);
		}

		/// <summary>
		/// Builds one list row per memberArr entry, in array order, so row indexes match array
		/// indexes. The DSN column is filled only when DataTypeIsDsnFieldNeed accepts the entry's
		/// sDataTitle.
		/// </summary>
		private void ExcelReportConfig_Load(object sender, System.EventArgs e)
		{
			if(this.memberArr==null)
				return;
			for(int i=0;i<memberArr.Count;i++)
			{
				memberConfigStruct memberConfig=(memberConfigStruct)memberArr[i];
				ListViewItem typeSelectedItem=new ListViewItem();
				typeSelectedItem.Text=memberConfig.dataName;
				typeSelectedItem.SubItems.Add(memberConfig.sMainDataTypeBuf);
				if(BasicRptTool.DataTypeIsDsnFieldNeed(memberConfig.sDataTitle))
					typeSelectedItem.SubItems.Add(memberConfig.dsnName);
				else
				typeSelectedItem.SubItems.Add("");
				typeSelectedItem.SubItems.Add(memberConfig.noneDataString);
				m_list.Items.Add(typeSelectedItem);
			}
		}
		/// <summary>
		/// Shared by the Modify button and a double-click on the list. It edits the first selected
		/// row in place and replaces the memberArr entry at the same index with the dialog's
		/// newMember.
		/// </summary>
		private void reportIdentifyTypeSettingModify()
		{
			if(m_list.SelectedItems.Count==0)
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("수정하고 싶은 항목을 선택한 후 다시 하세요.","선택 오류");
				else if(Tools.IsLangChinese())
					MessageBox.Show("请选择要修改的项。","选择错误");
				else
				MessageBox.Show("Please Select Item. (Modify)","Select Error");
				return;
			}
			int itemIndex=m_list.SelectedItems[0].Index;
			// A selected row with no matching memberArr entry is reported and left unchanged.
			if(!(itemIndex>=0 && itemIndex<memberArr.Count))
			{
				MessageBox.Show("Array Read Error.","Array Error");
				return;
			}
			ListViewItem typeSelectedItem=(ListViewItem)m_list.Items[itemIndex];
			memberConfigStruct oldMember=(memberConfigStruct)memberArr[itemIndex];
			ReportDataIdentifyTypeSetting rs=new ReportDataIdentifyTypeSetting(m_list,dsnList,oldMember,false);
			rs.ShowDialog(this);
			if(rs.bOkFlag)
			{
				typeSelectedItem.SubItems[0].Text=rs.textBox_CHAR.Text;
				typeSelectedItem.SubItems[1].Text=rs.comboBox_Data_Type.Text;
				// Uses the same DSN rule as adding: the DSN cell is cleared when the chosen type
				// index is outside the DSN-needing range.
				if(isDsnNeeded(rs.comboBox_Data_Type.SelectedIndex))
					typeSelectedItem.SubItems[2].Text=rs.comboBox_DSN_Name.Text;
				else
					typeSelectedItem.SubItems[2].Text="";
				typeSelectedItem.SubItems[3].Text=rs.textBox_None_Data_String.Text;
				this.memberArr[itemIndex]=rs.newMember;
			}
		}

		private void button_Modify_Click(object sender, System.EventArgs e)
		{
			reportIdentifyTypeSettingModify();
		}

		private void m_list_DoubleClick(object sender, System.EventArgs e)
		{
			reportIdentifyTypeSettingModify();
		}

		private void comboBox_Command_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void button_OpenLog_Click(object sender, EventArgs e)
		{
			// A null LogDirectory means the folder could not be created, so there is nothing to
			// open.
			string logDir = ReportDiagnosticLog.LogDirectory;
			if (logDir == null)
			{
				MessageBox.Show(this,
					Tools.IsLangKorean() ? "보고서 로그 폴더를 만들 수 없습니다." : "The report log folder could not be created.",
					"ExcelReport");
				return;
			}
			try
			{
				// The path is quoted so a folder name containing spaces reaches Explorer as a
				// single argument. A failure to start the process is shown together with the path.
				System.Diagnostics.Process.Start("explorer.exe", "\"" + logDir + "\"");
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, logDir + "\n" + exc.Message, "ExcelReport");
			}
		}

		/// <summary>
		/// Reads the saved policy. If Load throws, it falls back to the default policy and records
		/// the exception type name as the warning. Any warning is written to the diagnostic log.
		/// </summary>
		private void InitializeAutoSaveTab()
		{
			ExcelReportSavePolicy save;
			string warning;
			try
			{
				save = ExcelReportSavePolicyStore.Load(ExcelReportSavePolicyStore.DefaultBackend, out warning);
			}
			catch (Exception exc)
			{
				save = ExcelReportSavePolicy.CreateDefault();
				warning = "registry read failed: " + exc.GetType().Name;
			}

			if (warning != null)
				ReportDiagnosticLog.WriteError("AutoSave.PolicyWarning", warning);

			// The baseline is a clone, so it stays separate from the object written into the
			// controls.
			loadedAutoSavePolicy = save.Clone();
			SetAutoSavePolicy(save);
		}

		/// <summary>
		/// Writes a policy into the controls. The preset and existing-file enums are cast straight
		/// to combo indexes, so enum order must match combo item order. The finally block clears
		/// the flag even if a setter throws, and the preview is then rebuilt once.
		/// </summary>
		public void SetAutoSavePolicy(ExcelReportSavePolicy policy)
		{
			autoSaveUpdating = true;
			try
			{
				string folderPattern, fileNamePattern;
				// The effective patterns are shown rather than the raw FolderPattern and
				// FileNamePattern fields.
				policy.GetEffectivePatterns(out folderPattern, out fileNamePattern);
				textBox_SaveRoot.Text = policy.RootDirectory ?? "";
				comboBox_SavePreset.SelectedIndex = (int)policy.Preset;
				comboBox_ExistingFile.SelectedIndex = (int)policy.ExistingFilePolicy;
				textBox_FolderPattern.Text = folderPattern;
				textBox_FileNamePattern.Text = fileNamePattern;
			}
			finally
			{
				autoSaveUpdating = false;
			}
			UpdateAutoSaveState();
		}

		/// <summary>
		/// Builds a new policy from the controls. A combo with no selection (-1) falls back to
		/// Standard or Overwrite. The root is trimmed, but the pattern text is taken as typed.
		/// </summary>
		public ExcelReportSavePolicy GetAutoSavePolicy()
		{
			ExcelReportSavePolicy policy = new ExcelReportSavePolicy();
			policy.Preset = comboBox_SavePreset.SelectedIndex >= 0 ? (ExcelReportSavePreset)comboBox_SavePreset.SelectedIndex : ExcelReportSavePreset.Standard;
			policy.RootDirectory = textBox_SaveRoot.Text.Trim();
			policy.ExistingFilePolicy = comboBox_ExistingFile.SelectedIndex >= 0 ? (ExistingFilePolicy)comboBox_ExistingFile.SelectedIndex : ExistingFilePolicy.Overwrite;
			policy.FolderPattern = textBox_FolderPattern.Text;
			policy.FileNamePattern = textBox_FileNamePattern.Text;
			return policy;
		}

		public bool AutoSavePolicyChanged
		{
			get
			{
				// Reports a change when there is no baseline, or when the current controls differ
				// from it under SamePolicy.
				return loadedAutoSavePolicy == null || !SamePolicy(loadedAutoSavePolicy, GetAutoSavePolicy());
			}
		}

		/// <summary>
		/// Compares preset, existing-file policy and effective patterns exactly. The root is
		/// compared trimmed and case-insensitively, so "C:\Reports " and "c:\reports" count as the
		/// same.
		/// </summary>
		private static bool SamePolicy(ExcelReportSavePolicy a, ExcelReportSavePolicy b)
		{
			string aFolder, aFile, bFolder, bFile;
			a.GetEffectivePatterns(out aFolder, out aFile);
			b.GetEffectivePatterns(out bFolder, out bFile);
			return a.Preset == b.Preset
				&& a.ExistingFilePolicy == b.ExistingFilePolicy
				&& string.Equals((a.RootDirectory ?? "").Trim(), (b.RootDirectory ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
				&& aFolder == bFolder && aFile == bFile;
		}

		/// <summary>
		/// Applies a preset's folder pattern, file-name pattern and existing-file choice when
		/// TryGetPresetPatterns returns them. If it returns false, the current text is left alone.
		/// </summary>
		private void comboBox_SavePreset_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (autoSaveUpdating)
				return;
			ExcelReportSavePreset preset = comboBox_SavePreset.SelectedIndex >= 0
				? (ExcelReportSavePreset)comboBox_SavePreset.SelectedIndex
				: ExcelReportSavePreset.Standard;
			string folder, fileName;
			ExistingFilePolicy existing;
			// With the flag set, the three control writes below do not each trigger a preview
			// rebuild. A single UpdateAutoSaveState runs after the finally block.
			autoSaveUpdating = true;
			try
			{
				if (ExcelReportSavePolicy.TryGetPresetPatterns(preset, out folder, out fileName, out existing))
				{
					textBox_FolderPattern.Text = folder;
					textBox_FileNamePattern.Text = fileName;
					comboBox_ExistingFile.SelectedIndex = (int)existing;
				}
			}
			finally
			{
				autoSaveUpdating = false;
			}
			UpdateAutoSaveState();
		}

		private void autoSaveControl_Changed(object sender, EventArgs e)
		{
			if (autoSaveUpdating)
				return;
			UpdateAutoSaveState();
		}

		private void button_SaveRootBrowse_Click(object sender, EventArgs e)
		{
			// The dialog starts at the current root only when that folder exists. Any exception
			// from the check leaves the dialog at its default location.
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.ShowNewFolderButton = true;
				try
				{
					if (System.IO.Directory.Exists(textBox_SaveRoot.Text))
						dialog.SelectedPath = textBox_SaveRoot.Text;
				}
				catch
				{
				}
				if (dialog.ShowDialog(this) == DialogResult.OK)
					textBox_SaveRoot.Text = dialog.SelectedPath;
			}
		}

		/// <summary>
		/// Recomputes the preview and the validation label from the current controls, and returns
		/// the result so ValidateAutoSaveBeforeClose can reuse it.
		/// </summary>
		private ExcelReportSavePathResult UpdateAutoSaveState()
		{
			ExcelReportSavePolicy policy = GetAutoSavePolicy();
			// Preset index 4 is the only one that makes both pattern boxes editable.
			bool custom = comboBox_SavePreset.SelectedIndex == 4;
			textBox_FolderPattern.ReadOnly = !custom;
			textBox_FileNamePattern.ReadOnly = !custom;

			DateTime now = DateTime.Now;
			// The sample uses the current hour with minutes and seconds zeroed as the first time
			// argument. For example, at 14:37:20 it passes 14:00:00 and 14:37:20.
			DateTime min = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
			string sampleName = Tools.IsLangKorean() ? "일보.xlsx" : "Report.xlsx";
			ExcelReportSavePathResult result = ExcelReportSavePathResolver.Build(policy, sampleName, min, now);
			// On failure the preview is cleared and the label turns red with the error
			// description.
			textBox_SavePreview.Text = result.Success ? result.Path : "";
			label_SaveValidation.ForeColor = result.Success ? SystemColors.ControlText : Color.Red;
			if (result.Success)
			{
				label_SaveValidation.Text = Tools.IsLangKorean()
					? "사용할 수 있는 설정입니다."
					: "The settings are valid.";
			}
			else
			{
				label_SaveValidation.Text = DescribeAutoSaveError(result);
			}
			return result;
		}

		/// <summary>
		/// Returns true when the resolver accepts the current settings. Otherwise it shows the
		/// auto-save tab and a warning box, and returns false.
		/// </summary>
		private bool ValidateAutoSaveBeforeClose()
		{
			ExcelReportSavePathResult result = UpdateAutoSaveState();
			if (result.Success)
				return true;

			tabControl1.SelectedTab = tabPage3;
			string caption = Tools.IsLangKorean() ? "자동 저장 설정" : "Auto save settings";
			MessageBox.Show(this, DescribeAutoSaveError(result), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		/// <summary>
		/// In Korean it shows the resolver's Detail text, or the error name when Detail is null.
		/// Every other language gets a fixed English message per error code, with unknown codes
		/// falling back to the enum name.
		/// </summary>
		private static string DescribeAutoSaveError(ExcelReportSavePathResult result)
		{
			if (Tools.IsLangKorean())
				return result.Detail ?? result.Error.ToString();

			switch (result.Error)
			{
				case ExcelReportSavePathError.InvalidRoot:
					return "Enter an absolute save folder (C:\\... or \\\\server\\share).";
				case ExcelReportSavePathError.InvalidPattern:
					return "The pattern is invalid (unknown token, unsupported date format or unmatched braces).";
				case ExcelReportSavePathError.EmptyFileName:
					return "The file name is empty.";
				case ExcelReportSavePathError.ReservedName:
					return "Windows reserved names (CON, PRN, AUX, NUL, COM1, LPT1 ...) are not allowed.";
				case ExcelReportSavePathError.RootEscape:
					return "The pattern must stay inside the save folder (no drive, root or ..).";
				case ExcelReportSavePathError.ExtensionChanged:
					return "The file name must end with the original extension ({Ext}).";
				case ExcelReportSavePathError.PathTooLong:
					return "The full path is longer than 218 characters.";
				default:
					return result.Error.ToString();
			}
		}
	}
}
