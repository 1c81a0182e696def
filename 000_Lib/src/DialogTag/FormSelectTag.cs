/*
 * On Load the list is filled from TagLib.GetTagList for each switched-on kind, in the order AI,
 * AO, DI, DO, ST, and each row keeps its TagClass in Tag. OK, or a double click, copies the
 * selected rows' tags into arraySelected. It sets sTag and sDesc from the first of them, then
 * closes with OK. The selection getters read arraySelected, so they hold data only after OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AutoLib;

namespace DialogTag
{
	/// <summary>
	/// Lists the project's tags of the kinds switched on (bUseTagAI ... bUseTagST) and returns the
	/// picked one in sTag/sDesc; with bUseMultiSelection and checkBoxMultiSelect checked, several
	/// tags can be picked (GetSelectedTagCount, GetSelectedFullTagName), in list order.
	/// </summary>
	public class FormSelectTag : Form
	{
		public bool bUseTagAI;
		public bool bUseTagAO;
		public bool bUseTagDI;
		public bool bUseTagDO;
		public bool bUseTagST;
		public bool bUseMultiSelection;

		public string sTag = "";
		public string sDesc = "";

		public CheckBox checkBoxMultiSelect;
		private ListView listViewTag;
		private ColumnHeader columnHeaderTag;
		private ColumnHeader columnHeaderKind;
		private ColumnHeader columnHeaderDesc;
		private Button buttonOK;
		private Button buttonCancel;

		private ArrayList arraySelected = new ArrayList();

		public FormSelectTag()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listViewTag = new ListView();
			this.columnHeaderTag = new ColumnHeader();
			this.columnHeaderKind = new ColumnHeader();
			this.columnHeaderDesc = new ColumnHeader();
			this.checkBoxMultiSelect = new CheckBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// listViewTag
			// 
			this.listViewTag.Columns.AddRange(new ColumnHeader[] {
				this.columnHeaderTag,
				this.columnHeaderKind,
				this.columnHeaderDesc});
			this.listViewTag.FullRowSelect = true;
			this.listViewTag.HideSelection = false;
			this.listViewTag.MultiSelect = false;
			this.listViewTag.Location = new Point(8, 8);
			this.listViewTag.Name = "listViewTag";
			this.listViewTag.Size = new Size(456, 320);
			this.listViewTag.TabIndex = 0;
			this.listViewTag.View = View.Details;
			this.listViewTag.DoubleClick += new EventHandler(this.listViewTag_DoubleClick);
			this.columnHeaderTag.Text = "Tag";
			this.columnHeaderTag.Width = 140;
			this.columnHeaderKind.Text = "Kind";
			this.columnHeaderKind.Width = 50;
			this.columnHeaderDesc.Text = "Description";
			this.columnHeaderDesc.Width = 240;
			// 
			// checkBoxMultiSelect
			// 
			this.checkBoxMultiSelect.Location = new Point(8, 338);
			this.checkBoxMultiSelect.Name = "checkBoxMultiSelect";
			this.checkBoxMultiSelect.Size = new Size(200, 24);
			this.checkBoxMultiSelect.TabIndex = 1;
			this.checkBoxMultiSelect.Text = "Multiple selection";
			this.checkBoxMultiSelect.Visible = false;
			this.checkBoxMultiSelect.CheckedChanged += new EventHandler(this.checkBoxMultiSelect_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new Point(296, 338);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(80, 26);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(384, 338);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(80, 26);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormSelectTag
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(472, 372);
			this.Controls.Add(this.listViewTag);
			this.Controls.Add(this.checkBoxMultiSelect);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectTag";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Tag";
			this.Load += new EventHandler(this.FormSelectTag_Load);
			this.ResumeLayout(false);
		}

		private void FormSelectTag_Load(object sender, EventArgs e)
		{
			string[] kinds = { "AI", "AO", "DI", "DO", "ST" };
			bool[] uses = { bUseTagAI, bUseTagAO, bUseTagDI, bUseTagDO, bUseTagST };
			listViewTag.BeginUpdate();
			for (int k = 0; k < kinds.Length; k++)
			{
				if (!uses[k])
					continue;
				foreach (TagClass tag in TagLib.GetTagList(kinds[k]))
				{
					ListViewItem item = new ListViewItem(new string[] { tag.tag, tag.kind, tag.desc });
					item.Tag = tag;
					listViewTag.Items.Add(item);
				}
			}
			listViewTag.EndUpdate();
			checkBoxMultiSelect.Visible = bUseMultiSelection;
			// CheckedChanged does not fire for the unchanged initial state, so it is called here
			// to set MultiSelect at load.
			checkBoxMultiSelect_CheckedChanged(this, EventArgs.Empty);
		}

		private void checkBoxMultiSelect_CheckedChanged(object sender, EventArgs e)
		{
			listViewTag.MultiSelect = bUseMultiSelection && checkBoxMultiSelect.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// With no row selected, OK does nothing and the dialog stays open.
			if (listViewTag.SelectedItems.Count == 0)
				return;
			arraySelected.Clear();
			foreach (ListViewItem item in listViewTag.SelectedItems)
				arraySelected.Add(item.Tag);
			TagClass first = (TagClass)arraySelected[0];
			sTag = first.tag;
			sDesc = first.desc;
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void listViewTag_DoubleClick(object sender, EventArgs e)
		{
			buttonOK_Click(sender, e);
		}

		public int GetSelectedTagCount()
		{
			// Zero until OK has been pressed.
			return arraySelected.Count;
		}

		public string GetSelectedFullTagName(int i)
		{
			// i runs from 0 to GetSelectedTagCount() - 1; outside that range ArrayList throws
			// ArgumentOutOfRangeException.
			return ((TagClass)arraySelected[i]).tag;
		}
	}
}
