using System;
using System.Windows.Forms;
using AutoLib;

namespace ReportModule
{
	/// <summary>
	/// The tag page of a property sheet: the project's tags of one kind; the chosen one goes to
	/// textBoxTag, which can also be typed.
	/// </summary>
	public class PropertyPageTag : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBoxTag;
		private System.Windows.Forms.ListBox listBoxTag;

		public PropertyPageTag()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBoxTag = new System.Windows.Forms.TextBox();
			this.listBoxTag = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.Location = new System.Drawing.Point(8, 8);
			this.textBoxTag.Size = new System.Drawing.Size(380, 20);
			this.listBoxTag.IntegralHeight = false;
			this.listBoxTag.Location = new System.Drawing.Point(8, 34);
			this.listBoxTag.Size = new System.Drawing.Size(380, 230);
			this.listBoxTag.SelectedIndexChanged += new System.EventHandler(this.listBoxTag_SelectedIndexChanged);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.textBoxTag);
			this.Controls.Add(this.listBoxTag);
			this.Text = "Tag";
			this.ResumeLayout(false);
		}

		/// <summary>Lists the tags of kind (AI, DI) and selects tag.</summary>
		public void SetTagList(string kind, string tag)
		{
			listBoxTag.Items.Clear();
			foreach (TagClass item in TagLib.GetTagList(kind))
			{
				listBoxTag.Items.Add(item.tag + "  " + item.desc);
				if (String.Compare(item.tag, tag, true) == 0)
					listBoxTag.SelectedIndex = listBoxTag.Items.Count - 1;
			}
			textBoxTag.Text = tag;
		}

		private void listBoxTag_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listBoxTag.SelectedIndex < 0) return;
			string s = (string)listBoxTag.SelectedItem;
			textBoxTag.Text = s.Substring(0, s.IndexOf("  "));
		}
	}
}
