/*
 * Edits the summed state of an OBJECT_DI_ONOFF_LIST_SUM through an Off/On drop-down whose index is
 * the state value.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The on/off sum page: which state's time or count is summed.
	/// </summary>
	public class PropertyPageObjectOnOffListSum : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxState;

		public PropertyPageObjectOnOffListSum()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxState = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.Text = "State";
			this.comboBoxState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxState.Items.AddRange(new object[] { "Off", "On" });
			this.comboBoxState.Location = new System.Drawing.Point(140, 14);
			this.comboBoxState.Size = new System.Drawing.Size(120, 21);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxState);
			this.Text = "On/Off";
			this.ResumeLayout(false);
		}

		public void SetItem(OBJECT_DI_ONOFF_LIST_SUM obj)
		{
			// Any nonzero state shows as On, so a stored 5 is written back as 1.
			comboBoxState.SelectedIndex = (obj.nState == 0) ? 0 : 1;
		}

		public void GetItem(OBJECT_DI_ONOFF_LIST_SUM obj)
		{
			obj.nState = comboBoxState.SelectedIndex;
		}
	}
}
