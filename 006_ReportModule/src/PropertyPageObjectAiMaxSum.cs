/*
 * A dialog that edits the nDataType field of an OBJECT_AI_MAX_SUM as a choice among four radio
 * buttons, whose layout and text are loaded from resources; SetItem shows the value and GetItem
 * writes the checked choice back.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReportModule
{
	public class PropertyPageObjectAiMaxSum : System.Windows.Forms.Form
	{
		#region サポートコード
		// このクラスにカスタム コンストラクタを追加する場合は
		// コンテナ制御コードを残しておいてください。
		public PropertyPageObjectAiMaxSum()
		{
			InitializeComponent();
		}

		/// <summary>
		///       使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		
		#region ユーザー コード
		public void SetItem(ReportBasicLib.OBJECT_AI_MAX_SUM obj)
		{
			// Each button gets its own comparison, so any value outside 0 to 3 leaves all four
			// unchecked.
			radioButtonData0.Checked=(obj.nDataType==0);
			radioButtonData1.Checked=(obj.nDataType==1);
			radioButtonData2.Checked=(obj.nDataType==2);
			radioButtonData3.Checked=(obj.nDataType==3);
		}

		public void GetItem(ReportBasicLib.OBJECT_AI_MAX_SUM obj)
		{
			// Buttons are tested from 0 to 3; if none is checked, the type falls back to 0.
			if(radioButtonData0.Checked)
				obj.nDataType=0;
			else if(radioButtonData1.Checked)
				obj.nDataType=1;
			else if(radioButtonData2.Checked)
				obj.nDataType=2;
			else if(radioButtonData3.Checked)
				obj.nDataType=3;
			else
				obj.nDataType=0;
		}
		#endregion


		#region 必要に応じて参加する
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonData0;
		private System.Windows.Forms.RadioButton radioButtonData2;
		private System.Windows.Forms.RadioButton radioButtonData3;
		private System.Windows.Forms.RadioButton radioButtonData1;
		/// <summary>
		/// Disposed only when assigned.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		///    デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		///    コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PropertyPageObjectAiMaxSum));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonData3 = new System.Windows.Forms.RadioButton();
			this.radioButtonData2 = new System.Windows.Forms.RadioButton();
			this.radioButtonData1 = new System.Windows.Forms.RadioButton();
			this.radioButtonData0 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.radioButtonData3);
			this.groupBox1.Controls.Add(this.radioButtonData2);
			this.groupBox1.Controls.Add(this.radioButtonData1);
			this.groupBox1.Controls.Add(this.radioButtonData0);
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
			// radioButtonData3
			// 
			this.radioButtonData3.AccessibleDescription = resources.GetString("radioButtonData3.AccessibleDescription");
			this.radioButtonData3.AccessibleName = resources.GetString("radioButtonData3.AccessibleName");
			this.radioButtonData3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonData3.Anchor")));
			this.radioButtonData3.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonData3.Appearance")));
			this.radioButtonData3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonData3.BackgroundImage")));
			this.radioButtonData3.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData3.CheckAlign")));
			this.radioButtonData3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonData3.Dock")));
			this.radioButtonData3.Enabled = ((bool)(resources.GetObject("radioButtonData3.Enabled")));
			this.radioButtonData3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonData3.FlatStyle")));
			this.radioButtonData3.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonData3.Font")));
			this.radioButtonData3.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonData3.Image")));
			this.radioButtonData3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData3.ImageAlign")));
			this.radioButtonData3.ImageIndex = ((int)(resources.GetObject("radioButtonData3.ImageIndex")));
			this.radioButtonData3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonData3.ImeMode")));
			this.radioButtonData3.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonData3.Location")));
			this.radioButtonData3.Name = "radioButtonData3";
			this.radioButtonData3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonData3.RightToLeft")));
			this.radioButtonData3.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonData3.Size")));
			this.radioButtonData3.TabIndex = ((int)(resources.GetObject("radioButtonData3.TabIndex")));
			this.radioButtonData3.Text = resources.GetString("radioButtonData3.Text");
			this.radioButtonData3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData3.TextAlign")));
			this.radioButtonData3.Visible = ((bool)(resources.GetObject("radioButtonData3.Visible")));
			// 
			// radioButtonData2
			// 
			this.radioButtonData2.AccessibleDescription = resources.GetString("radioButtonData2.AccessibleDescription");
			this.radioButtonData2.AccessibleName = resources.GetString("radioButtonData2.AccessibleName");
			this.radioButtonData2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonData2.Anchor")));
			this.radioButtonData2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonData2.Appearance")));
			this.radioButtonData2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonData2.BackgroundImage")));
			this.radioButtonData2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData2.CheckAlign")));
			this.radioButtonData2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonData2.Dock")));
			this.radioButtonData2.Enabled = ((bool)(resources.GetObject("radioButtonData2.Enabled")));
			this.radioButtonData2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonData2.FlatStyle")));
			this.radioButtonData2.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonData2.Font")));
			this.radioButtonData2.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonData2.Image")));
			this.radioButtonData2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData2.ImageAlign")));
			this.radioButtonData2.ImageIndex = ((int)(resources.GetObject("radioButtonData2.ImageIndex")));
			this.radioButtonData2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonData2.ImeMode")));
			this.radioButtonData2.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonData2.Location")));
			this.radioButtonData2.Name = "radioButtonData2";
			this.radioButtonData2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonData2.RightToLeft")));
			this.radioButtonData2.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonData2.Size")));
			this.radioButtonData2.TabIndex = ((int)(resources.GetObject("radioButtonData2.TabIndex")));
			this.radioButtonData2.Text = resources.GetString("radioButtonData2.Text");
			this.radioButtonData2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData2.TextAlign")));
			this.radioButtonData2.Visible = ((bool)(resources.GetObject("radioButtonData2.Visible")));
			// 
			// radioButtonData1
			// 
			this.radioButtonData1.AccessibleDescription = resources.GetString("radioButtonData1.AccessibleDescription");
			this.radioButtonData1.AccessibleName = resources.GetString("radioButtonData1.AccessibleName");
			this.radioButtonData1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonData1.Anchor")));
			this.radioButtonData1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonData1.Appearance")));
			this.radioButtonData1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonData1.BackgroundImage")));
			this.radioButtonData1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData1.CheckAlign")));
			this.radioButtonData1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonData1.Dock")));
			this.radioButtonData1.Enabled = ((bool)(resources.GetObject("radioButtonData1.Enabled")));
			this.radioButtonData1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonData1.FlatStyle")));
			this.radioButtonData1.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonData1.Font")));
			this.radioButtonData1.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonData1.Image")));
			this.radioButtonData1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData1.ImageAlign")));
			this.radioButtonData1.ImageIndex = ((int)(resources.GetObject("radioButtonData1.ImageIndex")));
			this.radioButtonData1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonData1.ImeMode")));
			this.radioButtonData1.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonData1.Location")));
			this.radioButtonData1.Name = "radioButtonData1";
			this.radioButtonData1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonData1.RightToLeft")));
			this.radioButtonData1.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonData1.Size")));
			this.radioButtonData1.TabIndex = ((int)(resources.GetObject("radioButtonData1.TabIndex")));
			this.radioButtonData1.Text = resources.GetString("radioButtonData1.Text");
			this.radioButtonData1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData1.TextAlign")));
			this.radioButtonData1.Visible = ((bool)(resources.GetObject("radioButtonData1.Visible")));
			// 
			// radioButtonData0
			// 
			this.radioButtonData0.AccessibleDescription = resources.GetString("radioButtonData0.AccessibleDescription");
			this.radioButtonData0.AccessibleName = resources.GetString("radioButtonData0.AccessibleName");
			this.radioButtonData0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonData0.Anchor")));
			this.radioButtonData0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonData0.Appearance")));
			this.radioButtonData0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonData0.BackgroundImage")));
			this.radioButtonData0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData0.CheckAlign")));
			this.radioButtonData0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonData0.Dock")));
			this.radioButtonData0.Enabled = ((bool)(resources.GetObject("radioButtonData0.Enabled")));
			this.radioButtonData0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonData0.FlatStyle")));
			this.radioButtonData0.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonData0.Font")));
			this.radioButtonData0.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonData0.Image")));
			this.radioButtonData0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData0.ImageAlign")));
			this.radioButtonData0.ImageIndex = ((int)(resources.GetObject("radioButtonData0.ImageIndex")));
			this.radioButtonData0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonData0.ImeMode")));
			this.radioButtonData0.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonData0.Location")));
			this.radioButtonData0.Name = "radioButtonData0";
			this.radioButtonData0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonData0.RightToLeft")));
			this.radioButtonData0.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonData0.Size")));
			this.radioButtonData0.TabIndex = ((int)(resources.GetObject("radioButtonData0.TabIndex")));
			this.radioButtonData0.Text = resources.GetString("radioButtonData0.Text");
			this.radioButtonData0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonData0.TextAlign")));
			this.radioButtonData0.Visible = ((bool)(resources.GetObject("radioButtonData0.Visible")));
			// 
			// PropertyPageObjectAiMaxSum
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PropertyPageObjectAiMaxSum";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
