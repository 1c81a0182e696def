/*
 * Shows an alarm object's nAlarmType as All, Raised or Cleared for 0, 1 and 2. SetItem shows any
 * other stored value as 0, and GetItem writes the chosen index back.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The alarm page: which alarms are listed.
	/// </summary>
	public class PropertyPageObjectAlarm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxAlarmType;

		public PropertyPageObjectAlarm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxAlarmType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.Text = "Alarms";
			this.comboBoxAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlarmType.Items.AddRange(new object[] { "All", "Raised", "Cleared" });
			this.comboBoxAlarmType.Location = new System.Drawing.Point(140, 14);
			this.comboBoxAlarmType.Size = new System.Drawing.Size(120, 21);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxAlarmType);
			this.Text = "Alarm";
			this.ResumeLayout(false);
		}

		public void SetItem(OBJECT_ALARM obj)
		{
			comboBoxAlarmType.SelectedIndex = (obj.nAlarmType >= 0 && obj.nAlarmType <= 2) ? obj.nAlarmType : 0;
		}

		public void GetItem(OBJECT_ALARM obj)
		{
			obj.nAlarmType = comboBoxAlarmType.SelectedIndex;
		}
	}
}
