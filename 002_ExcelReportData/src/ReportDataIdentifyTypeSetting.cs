using System;
using System.Drawing;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Adds or modifies one member: its identifier, data type, DSN (for the types that read a data
	/// source), no-data text and, for a DSN table, its date column, millisecond column and time
	/// format. A new member is filled in place; a modified one is a new object, so Cancel leaves
	/// the old one as it was.
	/// </summary>
	public class ReportDataIdentifyTypeSetting : System.Windows.Forms.Form
	{
		public bool bOkFlag = false;
		public memberConfigStruct newMember;
		public System.Windows.Forms.TextBox textBox_CHAR;
		public System.Windows.Forms.ComboBox comboBox_Data_Type;
		public System.Windows.Forms.ComboBox comboBox_DSN_Name;
		public System.Windows.Forms.TextBox textBox_None_Data_String;
		public System.Windows.Forms.TextBox textBox_DateColumn;
		public System.Windows.Forms.TextBox textBox_MilliSecondColumn;
		public System.Windows.Forms.ComboBox comboBox_TimeFormat;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_CANCEL;
		private ListView list;
		private string oldName;

		public ReportDataIdentifyTypeSetting(ListView list, ConnectionStringList dsnList, memberConfigStruct member, bool bNew)
		{
			InitializeComponent();
			this.list = list;
			newMember = bNew ? member : new memberConfigStruct();
			oldName = bNew ? null : member.dataName;
			for (int i = 0; i < BasicRptTool.data.Length; i++)
				comboBox_Data_Type.Items.Add(BasicRptTool.data[i].sMainDataTypeBuf);
			for (int i = 0; i < dsnList.Count; i++)
				comboBox_DSN_Name.Items.Add(dsnList[i].dsn);
			comboBox_TimeFormat.Items.AddRange(new object[] { "DateTime", "Text (yyyy-MM-dd HH:mm:ss)" });

			textBox_CHAR.Text = member.dataName ?? "";
			comboBox_Data_Type.SelectedIndex = 0;
			for (int i = 0; i < BasicRptTool.data.Length; i++)
			{
				if (BasicRptTool.data[i].sDataTitle == member.sDataTitle) comboBox_Data_Type.SelectedIndex = i;
			}
			comboBox_DSN_Name.Text = member.dsnName ?? "";
			textBox_None_Data_String.Text = member.noneDataString ?? "";
			textBox_DateColumn.Text = member.sDateColumnName ?? "";
			textBox_MilliSecondColumn.Text = member.sMilliSecondColumnName ?? "";
			comboBox_TimeFormat.SelectedIndex = (member.nTimeFormat == 1) ? 1 : 0;
		}

		private Label newLabel(string text, int y)
		{
			Label label = new Label();
			label.Location = new Point(12, y + 3);
			label.Size = new Size(130, 18);
			label.Text = text;
			return label;
		}

		private void InitializeComponent()
		{
			this.textBox_CHAR = new System.Windows.Forms.TextBox();
			this.comboBox_Data_Type = new System.Windows.Forms.ComboBox();
			this.comboBox_DSN_Name = new System.Windows.Forms.ComboBox();
			this.textBox_None_Data_String = new System.Windows.Forms.TextBox();
			this.textBox_DateColumn = new System.Windows.Forms.TextBox();
			this.textBox_MilliSecondColumn = new System.Windows.Forms.TextBox();
			this.comboBox_TimeFormat = new System.Windows.Forms.ComboBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_CANCEL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			Control[] fields = { textBox_CHAR, comboBox_Data_Type, comboBox_DSN_Name, textBox_None_Data_String, textBox_DateColumn, textBox_MilliSecondColumn, comboBox_TimeFormat };
			string[] names = { "Identifier", "Data type", "DSN", "No-data text", "Date column", "Millisecond column", "Time format" };
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i].Location = new Point(148, 12 + i * 28);
				fields[i].Size = new Size(200, 20);
				fields[i].TabIndex = i;
				this.Controls.Add(newLabel(names[i], 12 + i * 28));
				this.Controls.Add(fields[i]);
			}
			this.comboBox_Data_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Data_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Data_Type_SelectedIndexChanged);
			this.comboBox_TimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.button_OK.Location = new System.Drawing.Point(192, 212);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Text = "OK";
			this.button_OK.TabIndex = 7;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_CANCEL.Location = new System.Drawing.Point(273, 212);
			this.button_CANCEL.Size = new System.Drawing.Size(75, 25);
			this.button_CANCEL.Text = "Cancel";
			this.button_CANCEL.TabIndex = 8;
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_CANCEL;
			this.ClientSize = new System.Drawing.Size(360, 249);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_CANCEL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportDataIdentifyTypeSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data identifier";
			this.ResumeLayout(false);
		}

		private void comboBox_Data_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The DSN and the table columns only matter for the types that read a data source.
			bool dsn = comboBox_Data_Type.SelectedIndex >= 0 && comboBox_Data_Type.SelectedIndex < BasicRptTool.data[0].dataTypeMaxCount;
			comboBox_DSN_Name.Enabled = dsn;
			textBox_DateColumn.Enabled = dsn;
			textBox_MilliSecondColumn.Enabled = dsn;
			comboBox_TimeFormat.Enabled = dsn;
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			string name = textBox_CHAR.Text.Trim();
			string error = null;
			if (name.Length == 0)
				error = Tools.IsLangKorean() ? "식별자를 입력하세요." : "Enter an identifier.";
			foreach (ListViewItem item in list.Items)
			{
				if (item.Text == name && name != oldName)
					error = Tools.IsLangKorean() ? "같은 식별자가 이미 있습니다." : "This identifier is already used.";
			}
			if (error == null && comboBox_DSN_Name.Enabled && comboBox_DSN_Name.Text.Trim().Length == 0)
				error = Tools.IsLangKorean() ? "DSN을 선택하세요." : "Choose a DSN.";
			if (error != null)
			{
				MessageBox.Show(this, error, Text);
				return;
			}
			textBox_CHAR.Text = name;
			dataTypeStruct type = BasicRptTool.data[comboBox_Data_Type.SelectedIndex];
			newMember.dataName = name;
			newMember.sDataTitle = type.sDataTitle;
			newMember.sMainDataTypeBuf = comboBox_Data_Type.Text;
			newMember.dsnName = comboBox_DSN_Name.Enabled ? comboBox_DSN_Name.Text.Trim() : "";
			newMember.noneDataString = textBox_None_Data_String.Text;
			newMember.sDateColumnName = textBox_DateColumn.Text.Trim();
			newMember.sMilliSecondColumnName = textBox_MilliSecondColumn.Text.Trim();
			newMember.nTimeFormat = comboBox_TimeFormat.SelectedIndex;
			bOkFlag = true;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
