using System;
using System.Windows.Forms;

namespace Studio
{
	/// <summary>The editor's MDI main window.</summary>
	public partial class FormMain : Form
	{
		public FormMain()
		{
			InitializeComponent();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
