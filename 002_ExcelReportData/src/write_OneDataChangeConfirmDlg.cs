/*
 * A fixed OK/Cancel confirmation whose question, in Korean or English, depends on bTotal; the
 * caller tests ShowDialog for DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetTools;

namespace ExcelReportData
{
	/// <summary>
	/// Asks before cell values are written back to their data source: one value (bTotal false) or
	/// all values of the sheet (bTotal true). OK confirms.
	/// </summary>
	public class write_OneDataChangeConfirmDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_CANCEL;

		public write_OneDataChangeConfirmDlg(bool bTotal)
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates label1.
			if(Tools.IsLangKorean())
				label1.Text=bTotal ? "시트의 모든 값을 데이터 원본에 저장하시겠습니까?" : "선택한 값을 데이터 원본에 저장하시겠습니까?";
			else
				label1.Text=bTotal ? "Write all values of the sheet to their data source?" : "Write the selected value to its data source?";
		}

		/// <summary>
		/// Enter maps to OK and Esc to Cancel through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_CANCEL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(330, 40);
			this.label1.Name = "label1";
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(186, 64);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Name = "button_OK";
			this.button_OK.Text = "OK";
			this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_CANCEL.Location = new System.Drawing.Point(267, 64);
			this.button_CANCEL.Size = new System.Drawing.Size(75, 25);
			this.button_CANCEL.Name = "button_CANCEL";
			this.button_CANCEL.Text = "Cancel";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_CANCEL;
			this.ClientSize = new System.Drawing.Size(354, 101);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_CANCEL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "write_OneDataChangeConfirmDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Write";
			this.ResumeLayout(false);
		}
	}
}
