/*
 * A modal dialog that builds one cell command. The member combo lists memberArr in order, so a
 * combo index is also a memberArr index. modifyCellInputCommand first fills the fields from an
 * existing command through BasicRptTool.splitCellCommand. Both entry points then go through
 * editCommand, which shows the dialog and joins the fields with BasicRptTool.makeCellCommand.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using NetTools;

namespace ExcelReportData
{
	/// <summary>
	/// Composes one cell command: member (data identifier), target and hour offset from the report
	/// time. OK gives the command; Cancel gives back the text it was given.
	/// </summary>
	public class ExcelReportDataEditCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox comboBox_Member;
		public System.Windows.Forms.TextBox textBox_Target;
		public System.Windows.Forms.NumericUpDown numericUpDown_Offset;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_CANCEL;
		private ArrayList memberArr;

		public ExcelReportDataEditCode(ArrayList memberArr)
		{
			this.memberArr = memberArr;
			InitializeComponent();
			if(Tools.IsLangKorean())
			{
				label1.Text="데이터 식별자";
				label2.Text="태그 / 테이블.컬럼";
				label3.Text="시간 오프셋 (시)";
			}
			foreach(memberConfigStruct member in memberArr)
				comboBox_Member.Items.Add(member.dataName+"  "+member.sMainDataTypeBuf);
		}

		public string insertCellInputCommand(string data, bool b)
		{
			return editCommand(data);
		}

		public string modifyCellInputCommand(string data)
		{
			string[] parts=BasicRptTool.splitCellCommand(data);
			if(parts!=null)
			{
				for(int i=0;i<memberArr.Count;i++)
				{
					// If several members share the name, the last one wins; with no match the
					// combo keeps its previous selection.
					if(((memberConfigStruct)memberArr[i]).dataName==parts[0]) comboBox_Member.SelectedIndex=i;
				}
				textBox_Target.Text=parts[1];
				int offset;
				if(parts.Length>2 && int.TryParse(parts[2].Trim(),out offset)) numericUpDown_Offset.Value=offset;
			}
			return editCommand(data);
		}

		private string editCommand(string data)
		{
			// The given text also comes back unchanged when no member is chosen or the target is
			// blank.
			if(ShowDialog()!=DialogResult.OK || comboBox_Member.SelectedIndex<0 || textBox_Target.Text.Trim().Length==0)
				return data;
			memberConfigStruct member=(memberConfigStruct)memberArr[comboBox_Member.SelectedIndex];
			int offset=(int)numericUpDown_Offset.Value;
			// An offset of 0 is left out. With the default codes ('@' start, ':' separator),
			// member AI, target T1 and offset -2 give "@AI:T1:-2".
			return BasicRptTool.makeCellCommand(member.dataName,textBox_Target.Text.Trim(),(offset==0) ? "" : offset.ToString());
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox_Member = new System.Windows.Forms.ComboBox();
			this.textBox_Target = new System.Windows.Forms.TextBox();
			this.numericUpDown_Offset = new System.Windows.Forms.NumericUpDown();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_CANCEL = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Offset)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(130, 18);
			this.label1.Text = "Data identifier";
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Size = new System.Drawing.Size(130, 18);
			this.label2.Text = "Tag / table.column";
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Size = new System.Drawing.Size(130, 18);
			this.label3.Text = "Hour offset";
			this.comboBox_Member.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Member.Location = new System.Drawing.Point(148, 12);
			this.comboBox_Member.Size = new System.Drawing.Size(200, 21);
			this.comboBox_Member.Name = "comboBox_Member";
			this.textBox_Target.Location = new System.Drawing.Point(148, 42);
			this.textBox_Target.Size = new System.Drawing.Size(200, 21);
			this.textBox_Target.Name = "textBox_Target";
			this.numericUpDown_Offset.Location = new System.Drawing.Point(148, 72);
			this.numericUpDown_Offset.Size = new System.Drawing.Size(80, 21);
			this.numericUpDown_Offset.Minimum = -9999;
			this.numericUpDown_Offset.Maximum = 9999;
			this.numericUpDown_Offset.Name = "numericUpDown_Offset";
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(192, 108);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Name = "button_OK";
			this.button_OK.Text = "OK";
			this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_CANCEL.Location = new System.Drawing.Point(273, 108);
			this.button_CANCEL.Size = new System.Drawing.Size(75, 25);
			this.button_CANCEL.Name = "button_CANCEL";
			this.button_CANCEL.Text = "Cancel";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_CANCEL;
			this.ClientSize = new System.Drawing.Size(360, 145);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox_Member);
			this.Controls.Add(this.textBox_Target);
			this.Controls.Add(this.numericUpDown_Offset);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_CANCEL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExcelReportDataEditCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cell command";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Offset)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
