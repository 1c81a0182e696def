/*
 * A fixed version-mismatch notice: label1 holds the message, replaced by Korean text after
 * InitializeComponent when Tools.IsLangKorean is true, and the caller fills the public label2 and
 * label3 before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetTools;

namespace ExcelReportData
{
	/// <summary>Tells that the add-in and this library have different versions (label2 = DLL, label3 = add-in).</summary>
	public class excelReportDataVersionDifferDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button_OK;

		public excelReportDataVersionDifferDlg()
		{
			InitializeComponent();
			if(Tools.IsLangKorean())
				label1.Text="엑셀 추가 기능과 DLL의 버전이 다릅니다. 같은 버전으로 설치하세요.";
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(320, 32);
			this.label1.Text = "The add-in and the DLL have different versions. Install the same version of both.";
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Size = new System.Drawing.Size(320, 18);
			this.label2.Name = "label2";
			this.label3.Location = new System.Drawing.Point(12, 72);
			this.label3.Size = new System.Drawing.Size(320, 18);
			this.label3.Name = "label3";
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(257, 100);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Text = "OK";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_OK;
			this.ClientSize = new System.Drawing.Size(344, 137);
			this.Controls.AddRange(new Control[] { label1, label2, label3, button_OK });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "excelReportDataVersionDifferDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Version";
			this.ResumeLayout(false);
		}
	}
}
