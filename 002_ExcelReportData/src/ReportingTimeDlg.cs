using System;
using System.Drawing;
using System.Windows.Forms;

using NetTools;

namespace ExcelReportData
{
	/// <summary>Asks for the report time: year, month, day and hour.</summary>
	public class ReportingTimeDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.NumericUpDown numericUpDown_year;
		public System.Windows.Forms.NumericUpDown numericUpDown_month;
		public System.Windows.Forms.NumericUpDown numericUpDown_day;
		public System.Windows.Forms.NumericUpDown numericUpDown_hour;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_CANCEL;

		public ReportingTimeDlg()
		{
			InitializeComponent();
			if(Tools.IsLangKorean())
			{
				Text="보고 시간";
				label1.Text="년 / 월 / 일 / 시";
			}
		}

		private NumericUpDown newNumber(int x, int width, int min, int max)
		{
			NumericUpDown n=new NumericUpDown();
			n.Location=new Point(x, 36);
			n.Size=new Size(width, 20);
			n.Minimum=min;
			n.Maximum=max;
			return n;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown_year = newNumber(12, 70, 1900, 9999);
			this.numericUpDown_month = newNumber(88, 50, 1, 12);
			this.numericUpDown_day = newNumber(144, 50, 1, 31);
			this.numericUpDown_hour = newNumber(200, 50, 0, 23);
			this.button_OK = new System.Windows.Forms.Button();
			this.button_CANCEL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(240, 18);
			this.label1.Text = "Year / Month / Day / Hour";
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(94, 72);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_CANCEL.Location = new System.Drawing.Point(175, 72);
			this.button_CANCEL.Size = new System.Drawing.Size(75, 25);
			this.button_CANCEL.Text = "Cancel";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_CANCEL;
			this.ClientSize = new System.Drawing.Size(264, 109);
			this.Controls.AddRange(new Control[] { label1, numericUpDown_year, numericUpDown_month, numericUpDown_day, numericUpDown_hour, button_OK, button_CANCEL });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportingTimeDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Report time";
			this.ResumeLayout(false);
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// The day spinner allows 31 in every month; it is clamped to the month's length.
			int monthlimit=NetTools.TimeUtil.getmonthlimit((int)numericUpDown_year.Value, (int)numericUpDown_month.Value);
			if((int)numericUpDown_day.Value>monthlimit)numericUpDown_day.Value=monthlimit;
		}
	}
}
