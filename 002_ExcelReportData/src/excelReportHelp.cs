/*
 * A read-only help window whose text is built on creation from the start and separator characters
 * set in BasicRptTool.reportConfig, so its examples show the codes in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelReportData
{
	/// <summary>How a cell command is written, with the codes now in use.</summary>
	public class excelReportHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button_OK;

		public excelReportHelp()
		{
			InitializeComponent();
			// reportConfig and its cStartCode must be set before this form is made; the code is
			// taken modulo nSeperateCharCount to stay in the table, e.g. with a count of 4, code 5
			// picks cStartCode[1].
			char start=BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount];
			char sep=BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandSeperateCode % BasicRptTool.nSeperateCharCount];
			// {0} is the start character and {1} the separator in every example.
			textBox1.Text=String.Format(
				"A cell command: {0}member{1}target[{1}hour offset]\r\n\r\n" +
				"member: an identifier of the member list (settings, tab 2), e.g. AI, DI, MIN.\r\n" +
				"target: the tag (AI, DI, minute list) or table.column (DSN member).\r\n" +
				"hour offset: hours added to the report time, e.g. -1.\r\n\r\n" +
				"Examples: {0}AI{1}TAG01   {0}AI{1}TAG01{1}-1   {0}MIN{1}TAG01\r\n\r\n" +
				"Other cell text is left as it is. The start and separator characters are chosen in the settings (tab 1).",
				start, sep);
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.textBox1.Location = new System.Drawing.Point(12, 12);
			this.textBox1.Size = new System.Drawing.Size(420, 180);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(357, 200);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Text = "OK";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_OK;
			this.ClientSize = new System.Drawing.Size(444, 237);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "excelReportHelp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Excel Report Help";
			this.ResumeLayout(false);
		}
	}
}
