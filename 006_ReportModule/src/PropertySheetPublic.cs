using System;
using System.Windows.Forms;

namespace ReportModule
{
	/// <summary>
	/// A property sheet: each added page (a Form) becomes a tab captioned with its Text and holding
	/// the page's controls; OK/Cancel.
	/// </summary>
	public class PropertySheetPublic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public PropertySheetPublic()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Height = 40;
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(232, 7);
			this.buttonOK.Size = new System.Drawing.Size(80, 26);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(320, 7);
			this.buttonCancel.Size = new System.Drawing.Size(80, 26);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(410, 340);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		public void AddPage(Form page)
		{
			TabPage tab = new TabPage(page.Text);
			// The controls move, not the page: under Mono a second Form shown inside a modal
			// dialog stays disabled.
			while (page.Controls.Count > 0)
				tab.Controls.Add(page.Controls[0]);
			tabControl1.TabPages.Add(tab);
		}

		/// <summary>The tag page listing the project's AI tags, tag selected.</summary>
		public void AddPageTagAI(PropertyPageTag page, string tag)
		{
			page.SetTagList("AI", tag);
			AddPage(page);
		}

		/// <summary>The tag page listing the project's DI tags, tag selected.</summary>
		public void AddPageTagDI(PropertyPageTag page, string tag)
		{
			page.SetTagList("DI", tag);
			AddPage(page);
		}
	}
}
