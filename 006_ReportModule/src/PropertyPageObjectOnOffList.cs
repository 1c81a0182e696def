/*
 * Edits one ReportBasicLib.OBJECT_DI_ONOFF_LIST in a dialog: which time field to use (0 or 1), a
 * sort mode (0 to 2), a view column index and a from/to time flag. SetItem copies the object's
 * fields into the controls, and GetItem writes the control states back into the object passed in.
 * Changing the column number updates the label next to it with that column's name in Korean,
 * Chinese or English.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReportModule
{
	public class PropertyPageObjectOnOffList : System.Windows.Forms.Form
	{
		#region 변수 
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonTime0;
		private System.Windows.Forms.RadioButton radioButtonTime1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonSort1;
		private System.Windows.Forms.RadioButton radioButtonSort0;
		private System.Windows.Forms.RadioButton radioButtonSort2;
		private System.Windows.Forms.CheckBox checkBoxUseMinListTime;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labelColumnName;
		private System.Windows.Forms.NumericUpDown numericUpDownViewColumn;
		private System.ComponentModel.Container components = null;
		#endregion
		public PropertyPageObjectOnOffList()
		{
			InitializeComponent();
		}
		#region 사용하는 리소스 정리
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PropertyPageObjectOnOffList));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonTime1 = new System.Windows.Forms.RadioButton();
			this.radioButtonTime0 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonSort1 = new System.Windows.Forms.RadioButton();
			this.radioButtonSort0 = new System.Windows.Forms.RadioButton();
			this.radioButtonSort2 = new System.Windows.Forms.RadioButton();
			this.checkBoxUseMinListTime = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numericUpDownViewColumn = new System.Windows.Forms.NumericUpDown();
			this.labelColumnName = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownViewColumn)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.radioButtonTime1);
			this.groupBox1.Controls.Add(this.radioButtonTime0);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// radioButtonTime1
			// 
			this.radioButtonTime1.AccessibleDescription = resources.GetString("radioButtonTime1.AccessibleDescription");
			this.radioButtonTime1.AccessibleName = resources.GetString("radioButtonTime1.AccessibleName");
			this.radioButtonTime1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonTime1.Anchor")));
			this.radioButtonTime1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonTime1.Appearance")));
			this.radioButtonTime1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonTime1.BackgroundImage")));
			this.radioButtonTime1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonTime1.CheckAlign")));
			this.radioButtonTime1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonTime1.Dock")));
			this.radioButtonTime1.Enabled = ((bool)(resources.GetObject("radioButtonTime1.Enabled")));
			this.radioButtonTime1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonTime1.FlatStyle")));
			this.radioButtonTime1.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonTime1.Font")));
			this.radioButtonTime1.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonTime1.Image")));
			this.radioButtonTime1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonTime1.ImageAlign")));
			this.radioButtonTime1.ImageIndex = ((int)(resources.GetObject("radioButtonTime1.ImageIndex")));
			this.radioButtonTime1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonTime1.ImeMode")));
			this.radioButtonTime1.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonTime1.Location")));
			this.radioButtonTime1.Name = "radioButtonTime1";
			this.radioButtonTime1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonTime1.RightToLeft")));
			this.radioButtonTime1.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonTime1.Size")));
			this.radioButtonTime1.TabIndex = ((int)(resources.GetObject("radioButtonTime1.TabIndex")));
			this.radioButtonTime1.Text = resources.GetString("radioButtonTime1.Text");
			this.radioButtonTime1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonTime1.TextAlign")));
			this.radioButtonTime1.Visible = ((bool)(resources.GetObject("radioButtonTime1.Visible")));
			// 
			// radioButtonTime0
			// 
			this.radioButtonTime0.AccessibleDescription = resources.GetString("radioButtonTime0.AccessibleDescription");
			this.radioButtonTime0.AccessibleName = resources.GetString("radioButtonTime0.AccessibleName");
			this.radioButtonTime0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonTime0.Anchor")));
			this.radioButtonTime0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonTime0.Appearance")));
			this.radioButtonTime0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonTime0.BackgroundImage")));
			this.radioButtonTime0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonTime0.CheckAlign")));
			this.radioButtonTime0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonTime0.Dock")));
			this.radioButtonTime0.Enabled = ((bool)(resources.GetObject("radioButtonTime0.Enabled")));
			this.radioButtonTime0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonTime0.FlatStyle")));
			this.radioButtonTime0.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonTime0.Font")));
			this.radioButtonTime0.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonTime0.Image")));
			this.radioButtonTime0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonTime0.ImageAlign")));
			this.radioButtonTime0.ImageIndex = ((int)(resources.GetObject("radioButtonTime0.ImageIndex")));
			this.radioButtonTime0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonTime0.ImeMode")));
			this.radioButtonTime0.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonTime0.Location")));
			this.radioButtonTime0.Name = "radioButtonTime0";
			this.radioButtonTime0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonTime0.RightToLeft")));
			this.radioButtonTime0.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonTime0.Size")));
			this.radioButtonTime0.TabIndex = ((int)(resources.GetObject("radioButtonTime0.TabIndex")));
			this.radioButtonTime0.Text = resources.GetString("radioButtonTime0.Text");
			this.radioButtonTime0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonTime0.TextAlign")));
			this.radioButtonTime0.Visible = ((bool)(resources.GetObject("radioButtonTime0.Visible")));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.radioButtonSort1);
			this.groupBox2.Controls.Add(this.radioButtonSort0);
			this.groupBox2.Controls.Add(this.radioButtonSort2);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// radioButtonSort1
			// 
			this.radioButtonSort1.AccessibleDescription = resources.GetString("radioButtonSort1.AccessibleDescription");
			this.radioButtonSort1.AccessibleName = resources.GetString("radioButtonSort1.AccessibleName");
			this.radioButtonSort1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonSort1.Anchor")));
			this.radioButtonSort1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonSort1.Appearance")));
			this.radioButtonSort1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSort1.BackgroundImage")));
			this.radioButtonSort1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort1.CheckAlign")));
			this.radioButtonSort1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonSort1.Dock")));
			this.radioButtonSort1.Enabled = ((bool)(resources.GetObject("radioButtonSort1.Enabled")));
			this.radioButtonSort1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonSort1.FlatStyle")));
			this.radioButtonSort1.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonSort1.Font")));
			this.radioButtonSort1.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonSort1.Image")));
			this.radioButtonSort1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort1.ImageAlign")));
			this.radioButtonSort1.ImageIndex = ((int)(resources.GetObject("radioButtonSort1.ImageIndex")));
			this.radioButtonSort1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonSort1.ImeMode")));
			this.radioButtonSort1.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonSort1.Location")));
			this.radioButtonSort1.Name = "radioButtonSort1";
			this.radioButtonSort1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonSort1.RightToLeft")));
			this.radioButtonSort1.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonSort1.Size")));
			this.radioButtonSort1.TabIndex = ((int)(resources.GetObject("radioButtonSort1.TabIndex")));
			this.radioButtonSort1.Text = resources.GetString("radioButtonSort1.Text");
			this.radioButtonSort1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort1.TextAlign")));
			this.radioButtonSort1.Visible = ((bool)(resources.GetObject("radioButtonSort1.Visible")));
			// 
			// radioButtonSort0
			// 
			this.radioButtonSort0.AccessibleDescription = resources.GetString("radioButtonSort0.AccessibleDescription");
			this.radioButtonSort0.AccessibleName = resources.GetString("radioButtonSort0.AccessibleName");
			this.radioButtonSort0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonSort0.Anchor")));
			this.radioButtonSort0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonSort0.Appearance")));
			this.radioButtonSort0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSort0.BackgroundImage")));
			this.radioButtonSort0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort0.CheckAlign")));
			this.radioButtonSort0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonSort0.Dock")));
			this.radioButtonSort0.Enabled = ((bool)(resources.GetObject("radioButtonSort0.Enabled")));
			this.radioButtonSort0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonSort0.FlatStyle")));
			this.radioButtonSort0.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonSort0.Font")));
			this.radioButtonSort0.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonSort0.Image")));
			this.radioButtonSort0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort0.ImageAlign")));
			this.radioButtonSort0.ImageIndex = ((int)(resources.GetObject("radioButtonSort0.ImageIndex")));
			this.radioButtonSort0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonSort0.ImeMode")));
			this.radioButtonSort0.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonSort0.Location")));
			this.radioButtonSort0.Name = "radioButtonSort0";
			this.radioButtonSort0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonSort0.RightToLeft")));
			this.radioButtonSort0.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonSort0.Size")));
			this.radioButtonSort0.TabIndex = ((int)(resources.GetObject("radioButtonSort0.TabIndex")));
			this.radioButtonSort0.Text = resources.GetString("radioButtonSort0.Text");
			this.radioButtonSort0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort0.TextAlign")));
			this.radioButtonSort0.Visible = ((bool)(resources.GetObject("radioButtonSort0.Visible")));
			// 
			// radioButtonSort2
			// 
			this.radioButtonSort2.AccessibleDescription = resources.GetString("radioButtonSort2.AccessibleDescription");
			this.radioButtonSort2.AccessibleName = resources.GetString("radioButtonSort2.AccessibleName");
			this.radioButtonSort2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonSort2.Anchor")));
			this.radioButtonSort2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonSort2.Appearance")));
			this.radioButtonSort2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSort2.BackgroundImage")));
			this.radioButtonSort2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort2.CheckAlign")));
			this.radioButtonSort2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonSort2.Dock")));
			this.radioButtonSort2.Enabled = ((bool)(resources.GetObject("radioButtonSort2.Enabled")));
			this.radioButtonSort2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonSort2.FlatStyle")));
			this.radioButtonSort2.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonSort2.Font")));
			this.radioButtonSort2.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonSort2.Image")));
			this.radioButtonSort2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort2.ImageAlign")));
			this.radioButtonSort2.ImageIndex = ((int)(resources.GetObject("radioButtonSort2.ImageIndex")));
			this.radioButtonSort2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonSort2.ImeMode")));
			this.radioButtonSort2.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonSort2.Location")));
			this.radioButtonSort2.Name = "radioButtonSort2";
			this.radioButtonSort2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonSort2.RightToLeft")));
			this.radioButtonSort2.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonSort2.Size")));
			this.radioButtonSort2.TabIndex = ((int)(resources.GetObject("radioButtonSort2.TabIndex")));
			this.radioButtonSort2.Text = resources.GetString("radioButtonSort2.Text");
			this.radioButtonSort2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSort2.TextAlign")));
			this.radioButtonSort2.Visible = ((bool)(resources.GetObject("radioButtonSort2.Visible")));
			// 
			// checkBoxUseMinListTime
			// 
			this.checkBoxUseMinListTime.AccessibleDescription = resources.GetString("checkBoxUseMinListTime.AccessibleDescription");
			this.checkBoxUseMinListTime.AccessibleName = resources.GetString("checkBoxUseMinListTime.AccessibleName");
			this.checkBoxUseMinListTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxUseMinListTime.Anchor")));
			this.checkBoxUseMinListTime.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxUseMinListTime.Appearance")));
			this.checkBoxUseMinListTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxUseMinListTime.BackgroundImage")));
			this.checkBoxUseMinListTime.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxUseMinListTime.CheckAlign")));
			this.checkBoxUseMinListTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxUseMinListTime.Dock")));
			this.checkBoxUseMinListTime.Enabled = ((bool)(resources.GetObject("checkBoxUseMinListTime.Enabled")));
			this.checkBoxUseMinListTime.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxUseMinListTime.FlatStyle")));
			this.checkBoxUseMinListTime.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxUseMinListTime.Font")));
			this.checkBoxUseMinListTime.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxUseMinListTime.Image")));
			this.checkBoxUseMinListTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxUseMinListTime.ImageAlign")));
			this.checkBoxUseMinListTime.ImageIndex = ((int)(resources.GetObject("checkBoxUseMinListTime.ImageIndex")));
			this.checkBoxUseMinListTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxUseMinListTime.ImeMode")));
			this.checkBoxUseMinListTime.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxUseMinListTime.Location")));
			this.checkBoxUseMinListTime.Name = "checkBoxUseMinListTime";
			this.checkBoxUseMinListTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxUseMinListTime.RightToLeft")));
			this.checkBoxUseMinListTime.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxUseMinListTime.Size")));
			this.checkBoxUseMinListTime.TabIndex = ((int)(resources.GetObject("checkBoxUseMinListTime.TabIndex")));
			this.checkBoxUseMinListTime.Text = resources.GetString("checkBoxUseMinListTime.Text");
			this.checkBoxUseMinListTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxUseMinListTime.TextAlign")));
			this.checkBoxUseMinListTime.Visible = ((bool)(resources.GetObject("checkBoxUseMinListTime.Visible")));
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.numericUpDownViewColumn);
			this.groupBox3.Controls.Add(this.labelColumnName);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// numericUpDownViewColumn
			// 
			this.numericUpDownViewColumn.AccessibleDescription = resources.GetString("numericUpDownViewColumn.AccessibleDescription");
			this.numericUpDownViewColumn.AccessibleName = resources.GetString("numericUpDownViewColumn.AccessibleName");
			this.numericUpDownViewColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownViewColumn.Anchor")));
			this.numericUpDownViewColumn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownViewColumn.Dock")));
			this.numericUpDownViewColumn.Enabled = ((bool)(resources.GetObject("numericUpDownViewColumn.Enabled")));
			this.numericUpDownViewColumn.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownViewColumn.Font")));
			this.numericUpDownViewColumn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownViewColumn.ImeMode")));
			this.numericUpDownViewColumn.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownViewColumn.Location")));
			this.numericUpDownViewColumn.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			-2147483648});
			this.numericUpDownViewColumn.Name = "numericUpDownViewColumn";
			this.numericUpDownViewColumn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownViewColumn.RightToLeft")));
			this.numericUpDownViewColumn.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownViewColumn.Size")));
			this.numericUpDownViewColumn.TabIndex = ((int)(resources.GetObject("numericUpDownViewColumn.TabIndex")));
			this.numericUpDownViewColumn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownViewColumn.TextAlign")));
			this.numericUpDownViewColumn.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownViewColumn.ThousandsSeparator")));
			this.numericUpDownViewColumn.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownViewColumn.UpDownAlign")));
			this.numericUpDownViewColumn.Visible = ((bool)(resources.GetObject("numericUpDownViewColumn.Visible")));
			this.numericUpDownViewColumn.ValueChanged += new System.EventHandler(this.numericUpDownViewColumn_ValueChanged);
			// 
			// labelColumnName
			// 
			this.labelColumnName.AccessibleDescription = resources.GetString("labelColumnName.AccessibleDescription");
			this.labelColumnName.AccessibleName = resources.GetString("labelColumnName.AccessibleName");
			this.labelColumnName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelColumnName.Anchor")));
			this.labelColumnName.AutoSize = ((bool)(resources.GetObject("labelColumnName.AutoSize")));
			this.labelColumnName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelColumnName.Dock")));
			this.labelColumnName.Enabled = ((bool)(resources.GetObject("labelColumnName.Enabled")));
			this.labelColumnName.Font = ((System.Drawing.Font)(resources.GetObject("labelColumnName.Font")));
			this.labelColumnName.Image = ((System.Drawing.Image)(resources.GetObject("labelColumnName.Image")));
			this.labelColumnName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelColumnName.ImageAlign")));
			this.labelColumnName.ImageIndex = ((int)(resources.GetObject("labelColumnName.ImageIndex")));
			this.labelColumnName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelColumnName.ImeMode")));
			this.labelColumnName.Location = ((System.Drawing.Point)(resources.GetObject("labelColumnName.Location")));
			this.labelColumnName.Name = "labelColumnName";
			this.labelColumnName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelColumnName.RightToLeft")));
			this.labelColumnName.Size = ((System.Drawing.Size)(resources.GetObject("labelColumnName.Size")));
			this.labelColumnName.TabIndex = ((int)(resources.GetObject("labelColumnName.TabIndex")));
			this.labelColumnName.Text = resources.GetString("labelColumnName.Text");
			this.labelColumnName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelColumnName.TextAlign")));
			this.labelColumnName.Visible = ((bool)(resources.GetObject("labelColumnName.Visible")));
			// 
			// PropertyPageObjectOnOffList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.checkBoxUseMinListTime);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PropertyPageObjectOnOffList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.PropertyPageObjectOnOffList_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownViewColumn)).EndInit();
			this.ResumeLayout(false);

		}
		private void PropertyPageObjectOnOffList_Load(object sender, System.EventArgs e)
		{
		}
		#region ## 함수 정의 - SetItem 
		/// <summary>
		/// OBJECT_DI_ONOFF_LIST 객체의 값을 읽어서 GUI 설정 
		/// </summary>
		/// <param name="obj">하나의 OBJECT_DI_ONOFF_LIST 구조체</param>
		public void SetItem(ReportBasicLib.OBJECT_DI_ONOFF_LIST obj)
		{
			// If field_time is neither 0 nor 1, both buttons stay unchecked, and GetItem later
			// writes 0.
			radioButtonTime0.Checked = (obj.field_time == 0); 
			radioButtonTime1.Checked = (obj.field_time == 1);

			// An nSort outside 0 to 2 leaves all three unchecked, so GetItem falls back to 0.
			radioButtonSort0.Checked = (obj.nSort == 0); 
			radioButtonSort1.Checked = (obj.nSort == 1); 
			radioButtonSort2.Checked = (obj.nSort == 2); 


			// The setter throws if field_view is outside the control's Minimum (-1, set in
			// InitializeComponent) and Maximum. If the value equals the current one, ValueChanged
			// does not fire and the label keeps its resource text.
			numericUpDownViewColumn.Value = obj.field_view;

			// Only 1 counts as checked, so any other nonzero value reads as off and is saved back
			// as 0.
			checkBoxUseMinListTime.Checked = (obj.bUseFromToTime == 1);
  
		}
		#endregion
		#region ## 함수 정의 - GetItem 
		public void GetItem(ReportBasicLib.OBJECT_DI_ONOFF_LIST obj)
		{
			// The final else covers the case where SetItem left both buttons unchecked.
			if(this.radioButtonTime0.Checked) obj.field_time = 0;
			else if(this.radioButtonTime1.Checked) obj.field_time = 1;
			else    obj.field_time = 0;


			if(this.radioButtonSort0.Checked) obj.nSort = 0;
			else if(this.radioButtonSort1.Checked) obj.nSort = 1;
			else if(this.radioButtonSort2.Checked) obj.nSort = 2;
			else obj.nSort = 0;
 
		


			obj.field_view = NetTools.ConvertTool.ToInt32(this.numericUpDownViewColumn.Value);

			// The flag is stored as an SByte, 1 or 0, matching the test in SetItem.
			obj.bUseFromToTime  = (this.checkBoxUseMinListTime.Checked) ? (SByte)1 : (SByte)0;
		}
		#endregion
		#region ## 함수 정의 - UpdateColumnName
		
		private void UpdateColumnName()
		{
			decimal index = numericUpDownViewColumn.Value; 
			string s = "";

			// Korean is checked first, then Chinese, and anything else gets English names. An
			// index outside -1 to 5, such as 6, gives an empty label.
			if(NetTools.Tools.IsLangKorean())
			{
				if(index == 0)    s = "태그명";
				else if(index == 1)   s = "시작시각";
				else if(index == 2)   s = "시작날짜";
				else if(index == 3)   s = "끝시각";
				else if(index == 4)   s = "끝날짜";
				else if(index == 5)   s = "가동시간";
				else if(index == -1)  s = "순서";
				else s = "";
			}
			else if(NetTools.Tools.IsLangChinese())
			{
				if(index == 0)    s = "标记名";
				else if(index == 1)   s = "开始时间";
				else if(index == 2)   s = "开始日期";
				else if(index == 3)   s = "结束时间";
				else if(index == 4)   s = "结束日期";
				else if(index == 5)   s = "运行时间";
				else if(index == -1)  s = "顺序";
				else s = "";
			}
			else
			{
				if(index == 0)    s = "Tag";
				else if(index == 1)   s = "StartTime";
				else if(index == 2)   s = "StartDate";
				else if(index == 3)   s = "EndTime";
				else if(index == 4)   s = "EndDate";
				else if(index == 5)   s = "OperTime";
				else if(index == -1)  s = "No";
				else s = ""; 
			}
			labelColumnName.Text = s + "";
		}

		#endregion
        #region ## 이벤트 처리함수 - numericUpDownViewColumn_ValueChanged
        /// <summary>
        /// This is the only place UpdateColumnName is called, so the label follows every change of
        /// the column number.
        /// </summary>
        private void numericUpDownViewColumn_ValueChanged(object sender, System.EventArgs e)
        {
			UpdateColumnName();
        }
        #endregion
	
	}
}
