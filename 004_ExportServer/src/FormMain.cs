/*
 * Holds the export servers in arrayServer, whose order matches the list view rows one for one,
 * because RefreshList rebuilds every row from it after each change. LoadServers reads the XML
 * array from the project's Config folder while the form is being constructed. Add, Modify and
 * Delete change only memory until Save writes the whole list back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using AutoLibLocal;
using ExportLib;

namespace ExportServer
{
	/// <summary>
	/// The project's export servers (Config\ExportServer.xml, the ClassServer list in XML):
	/// Add, Modify (or double-click) and Delete through FormOneServer, and Save.
	/// </summary>
	public class FormMain : Form
	{
		public ArrayList arrayServer = new ArrayList();

		private ListView listViewServer;
		private Button buttonAdd;
		private Button buttonModify;
		private Button buttonDelete;
		private Button buttonSave;

		public FormMain()
		{
			InitializeComponent();
			LoadServers();
		}

		private void InitializeComponent()
		{
			this.listViewServer = new ListView();
			this.buttonAdd = new Button();
			this.buttonModify = new Button();
			this.buttonDelete = new Button();
			this.buttonSave = new Button();
			this.SuspendLayout();
			this.listViewServer.Columns.Add("Port", 70);
			this.listViewServer.Columns.Add("Protocol", 140);
			this.listViewServer.Columns.Add("Option", 200);
			this.listViewServer.FullRowSelect = true;
			this.listViewServer.HideSelection = false;
			this.listViewServer.MultiSelect = false;
			this.listViewServer.View = View.Details;
			this.listViewServer.Location = new Point(8, 8);
			this.listViewServer.Name = "listViewServer";
			this.listViewServer.Size = new Size(440, 300);
			this.listViewServer.DoubleClick += new EventHandler(this.buttonModify_Click);
			this.buttonAdd.Location = new Point(456, 8);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new Size(80, 26);
			this.buttonAdd.Text = "Add...";
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonModify.Location = new Point(456, 40);
			this.buttonModify.Name = "buttonModify";
			this.buttonModify.Size = new Size(80, 26);
			this.buttonModify.Text = "Modify...";
			this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
			this.buttonDelete.Location = new Point(456, 72);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new Size(80, 26);
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
			this.buttonSave.Location = new Point(456, 282);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new Size(80, 26);
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
			this.ClientSize = new Size(544, 316);
			this.Controls.AddRange(new Control[] { listViewServer, buttonAdd, buttonModify, buttonDelete, buttonSave });
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "ExportServer - " + TotalConfig.sDirWorkProject;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The path is rebuilt on each call from TotalConfig.sDirWorkProject, so it follows the
		/// project folder set before the form is created.
		/// </summary>
		static string GetFileName()
		{
			return Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Config"), "ExportServer.xml");
		}

		public void LoadServers()
		{
			arrayServer.Clear();
			// A missing file leaves the list empty, while malformed XML makes Deserialize throw
			// out of the constructor.
			if (File.Exists(GetFileName()))
			{
				using (StreamReader reader = new StreamReader(GetFileName()))
					arrayServer.AddRange((ClassServer[])new XmlSerializer(typeof(ClassServer[])).Deserialize(reader));
			}
			RefreshList();
		}

		public void SaveServers()
		{
			// The Config folder is created when it is missing, and the StreamWriter replaces any
			// existing file.
			Directory.CreateDirectory(Path.GetDirectoryName(GetFileName()));
			using (StreamWriter writer = new StreamWriter(GetFileName()))
				new XmlSerializer(typeof(ClassServer[])).Serialize(writer, (ClassServer[])arrayServer.ToArray(typeof(ClassServer)));
		}

		private void RefreshList()
		{
			listViewServer.BeginUpdate();
			listViewServer.Items.Clear();
			foreach (ClassServer server in arrayServer)
				listViewServer.Items.Add(new ListViewItem(new string[] { server.port.ToString(), server.protocol, server.protocol_option }));
			listViewServer.EndUpdate();
		}

		private ClassServer EditServer(ClassServer server)
		{
			using (FormOneServer form = new FormOneServer())
			{
				form.SetStruct(server);
				// Returns null on anything but OK, which callers treat as no change.
				if (form.ShowDialog(this) != DialogResult.OK)
					return null;
				return form.GetStruct();
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			ClassServer server = EditServer(new ClassServer());
			if (server == null)
				return;
			arrayServer.Add(server);
			RefreshList();
		}

		private void buttonModify_Click(object sender, EventArgs e)
		{
			if (listViewServer.SelectedIndices.Count == 0)
				return;
			// The row index can be used as the list index because RefreshList adds the rows in
			// list order.
			int index = listViewServer.SelectedIndices[0];
			ClassServer server = EditServer((ClassServer)arrayServer[index]);
			if (server == null)
				return;
			arrayServer[index] = server;
			RefreshList();
			// RefreshList clears the items, so the edited row has to be selected again here.
			listViewServer.Items[index].Selected = true;
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (listViewServer.SelectedIndices.Count == 0)
				return;
			arrayServer.RemoveAt(listViewServer.SelectedIndices[0]);
			RefreshList();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			SaveServers();
		}
	}
}
