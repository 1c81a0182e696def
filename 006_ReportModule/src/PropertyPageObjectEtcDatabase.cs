/*
 * Copies a database object's DSN and query into two text boxes and back. GetItem trims surrounding
 * spaces from the DSN only; the multi-line query is stored exactly as typed, line breaks included.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The database page: the ODBC data source and the query whose first value fills the cell.
	/// </summary>
	public class PropertyPageObjectEtcDatabase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxDsn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxQuery;

		public PropertyPageObjectEtcDatabase()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxDsn = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxQuery = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.Text = "Data source (DSN)";
			this.textBoxDsn.Location = new System.Drawing.Point(140, 14);
			this.textBoxDsn.Size = new System.Drawing.Size(240, 20);
			this.label2.Location = new System.Drawing.Point(12, 46);
			this.label2.Size = new System.Drawing.Size(120, 20);
			this.label2.Text = "Query";
			this.textBoxQuery.Location = new System.Drawing.Point(12, 68);
			this.textBoxQuery.Multiline = true;
			this.textBoxQuery.Size = new System.Drawing.Size(368, 120);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxDsn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxQuery);
			this.Text = "Database";
			this.ResumeLayout(false);
		}

		public void SetItem(OBJECT_ETC_DATABASE obj)
		{
			textBoxDsn.Text = obj.sDsn;
			textBoxQuery.Text = obj.sQuery;
		}

		public void GetItem(OBJECT_ETC_DATABASE obj)
		{
			obj.sDsn = textBoxDsn.Text.Trim();
			obj.sQuery = textBoxQuery.Text;
		}
	}
}
