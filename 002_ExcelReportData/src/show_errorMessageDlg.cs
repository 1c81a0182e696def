/*
 * A fixed message box: the caller sets sText before showing it, and the Load handler copies it
 * into label1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelReportData
{
	/// <summary>Shows the message set in sText.</summary>
	public class show_errorMessageDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read once on Load; later changes are not shown.
		/// </summary>
		public string sText = "";
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_OK;

		public show_errorMessageDlg()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(300, 40);
			this.label1.Name = "label1";
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(237, 64);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Name = "button_OK";
			this.button_OK.Text = "OK";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_OK;
			this.ClientSize = new System.Drawing.Size(324, 101);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "show_errorMessageDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Excel Report";
			this.Load += new System.EventHandler(this.show_errorMessageDlg_Load);
			this.ResumeLayout(false);
		}

		private void show_errorMessageDlg_Load(object sender, System.EventArgs e)
		{
			label1.Text = sText;
		}
	}
}
