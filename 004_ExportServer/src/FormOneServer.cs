/*
 * Edits one export server's settings in a dialog: the port, a protocol chosen from the loaded
 * driver list, the protocol option text, the no-signal disconnect timeout, the test-value mode, an
 * optional status tag, and a map of export addresses to tag names. SetStruct copies a ClassServer
 * into the controls and into tagMapValues, and GetStruct builds a new ClassServer back from them.
 * The tag list is a virtual ListView whose rows are produced on demand from tagMapValues. Every
 * tag edit (modify, clear, move up, move down) therefore changes the array first and then redraws
 * only the affected rows. The OK button sets DialogResult only after validation passes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using NetTools;
using AutoLib;
using AutoLibLocal;
using ExportLib;
using DialogTag;

namespace ExportServer
{
	public class FormOneServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownPort;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonProtocolOption;
		private System.Windows.Forms.ComboBox comboBoxProtocol;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxProtocolOption;
		private System.Windows.Forms.ListView listViewTag;
		private System.Windows.Forms.Button buttonTagDown;
		private System.Windows.Forms.Button buttonTagUp;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button buttonTagClear;
		private System.Windows.Forms.Button buttonTagModify;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownDisconnectTimeoutOnNoSignal;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkBoxTestValue;
		private System.Windows.Forms.Button buttonStatusTag;
		private System.Windows.Forms.TextBox textBoxStatusTag;
		private System.Windows.Forms.CheckBox checkBoxStatusTag;

		private const int MAX_TAG_MAP_COUNT = 10000;	// 최대 10,000개 태그 매핑

		/// <summary>
		/// Indexed by export address, so slot i holds the tag for address i. A null or empty entry
		/// means the address is unmapped. The list view callback, the edit handlers, SetStruct and
		/// GetStruct all share this one array.
		/// </summary>
		private readonly string[] tagMapValues = new string[MAX_TAG_MAP_COUNT];

		/// <summary>
		/// Static, so the multi-select choice made in the tag selector carries over to every later
		/// instance of this dialog in the process.
		/// </summary>
		private static bool bTagMultiSelection = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormOneServer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run after InitializeComponent, because it configures listViewTag, which
			// InitializeComponent creates.
			InitializeTagMapListView();
		}

		/// <summary>
		/// 태그 매핑 리스트 초기화 - 가상화 모드로 전환
		/// </summary>
		private void InitializeTagMapListView()
		{
			// In virtual mode the list always shows all MAX_TAG_MAP_COUNT rows, mapped or not. Row
			// contents come only from listViewTag_RetrieveVirtualItem.
			listViewTag.VirtualMode = true;
			listViewTag.VirtualListSize = MAX_TAG_MAP_COUNT;
			listViewTag.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listViewTag_RetrieveVirtualItem);
			// A virtual list keeps no selection made before its handle is complete, so SetStruct's
			// row 0 is selected again once it is.
			listViewTag.HandleCreated += delegate { listViewTag.BeginInvoke(new MethodInvoker(delegate { SelectTagIndex(0); })); };
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOneServer));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.buttonStatusTag = new System.Windows.Forms.Button();
			this.textBoxStatusTag = new System.Windows.Forms.TextBox();
			this.checkBoxStatusTag = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownDisconnectTimeoutOnNoSignal = new System.Windows.Forms.NumericUpDown();
			this.textBoxProtocolOption = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
			this.buttonProtocolOption = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.checkBoxTestValue = new System.Windows.Forms.CheckBox();
			this.buttonTagDown = new System.Windows.Forms.Button();
			this.buttonTagUp = new System.Windows.Forms.Button();
			this.buttonTagClear = new System.Windows.Forms.Button();
			this.listViewTag = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.buttonTagModify = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDisconnectTimeoutOnNoSignal)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numericUpDownPort
			// 
			resources.ApplyResources(this.numericUpDownPort, "numericUpDownPort");
			this.numericUpDownPort.Maximum = new System.Decimal(new int[] {
																			  65535,
																			  0,
																			  0,
																			  0});
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Value = new System.Decimal(new int[] {
                                                                            1000,
                                                                            0,
                                                                            0,
                                                                            0});
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.buttonStatusTag);
			this.tabPage1.Controls.Add(this.textBoxStatusTag);
			this.tabPage1.Controls.Add(this.checkBoxStatusTag);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.numericUpDownDisconnectTimeoutOnNoSignal);
			this.tabPage1.Controls.Add(this.textBoxProtocolOption);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.comboBoxProtocol);
			this.tabPage1.Controls.Add(this.buttonProtocolOption);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.numericUpDownPort);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			// 
			// buttonStatusTag
			// 
			resources.ApplyResources(this.buttonStatusTag, "buttonStatusTag");
			this.buttonStatusTag.Name = "buttonStatusTag";
			this.buttonStatusTag.UseVisualStyleBackColor = true;
			this.buttonStatusTag.Click += new System.EventHandler(this.buttonStatusTag_Click);
			// 
			// textBoxStatusTag
			// 
			resources.ApplyResources(this.textBoxStatusTag, "textBoxStatusTag");
			this.textBoxStatusTag.Name = "textBoxStatusTag";
			// 
			// checkBoxStatusTag
			// 
			resources.ApplyResources(this.checkBoxStatusTag, "checkBoxStatusTag");
			this.checkBoxStatusTag.Name = "checkBoxStatusTag";
			this.checkBoxStatusTag.UseVisualStyleBackColor = true;
			this.checkBoxStatusTag.CheckedChanged += new System.EventHandler(this.checkBoxStatusTag_CheckedChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// numericUpDownDisconnectTimeoutOnNoSignal
			// 
			resources.ApplyResources(this.numericUpDownDisconnectTimeoutOnNoSignal, "numericUpDownDisconnectTimeoutOnNoSignal");
			this.numericUpDownDisconnectTimeoutOnNoSignal.Maximum = new System.Decimal(new int[] {
																									 3600,
																									 0,
																									 0,
																									 0});
			this.numericUpDownDisconnectTimeoutOnNoSignal.Minimum = new System.Decimal(new int[] {
																									 5,
																									 0,
																									 0,
																									 0});
			this.numericUpDownDisconnectTimeoutOnNoSignal.Name = "numericUpDownDisconnectTimeoutOnNoSignal";
			this.numericUpDownDisconnectTimeoutOnNoSignal.Value = new System.Decimal(new int[] {
																								   10,
																								   0,
																								   0,
																								   0});
			// 
			// textBoxProtocolOption
			// 
			resources.ApplyResources(this.textBoxProtocolOption, "textBoxProtocolOption");
			this.textBoxProtocolOption.Name = "textBoxProtocolOption";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// comboBoxProtocol
			// 
			resources.ApplyResources(this.comboBoxProtocol, "comboBoxProtocol");
			this.comboBoxProtocol.Name = "comboBoxProtocol";
			// 
			// buttonProtocolOption
			// 
			resources.ApplyResources(this.buttonProtocolOption, "buttonProtocolOption");
			this.buttonProtocolOption.Name = "buttonProtocolOption";
			this.buttonProtocolOption.Click += new System.EventHandler(this.buttonProtocolOption_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.checkBoxTestValue);
			this.tabPage2.Controls.Add(this.buttonTagDown);
			this.tabPage2.Controls.Add(this.buttonTagUp);
			this.tabPage2.Controls.Add(this.buttonTagClear);
			this.tabPage2.Controls.Add(this.listViewTag);
			this.tabPage2.Controls.Add(this.buttonTagModify);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			// 
			// checkBoxTestValue
			// 
			resources.ApplyResources(this.checkBoxTestValue, "checkBoxTestValue");
			this.checkBoxTestValue.Name = "checkBoxTestValue";
			this.checkBoxTestValue.CheckedChanged += new System.EventHandler(this.checkBoxTestValue_CheckedChanged);
			// 
			// buttonTagDown
			// 
			resources.ApplyResources(this.buttonTagDown, "buttonTagDown");
			this.buttonTagDown.Name = "buttonTagDown";
			this.buttonTagDown.Click += new System.EventHandler(this.buttonTagDown_Click);
			// 
			// buttonTagUp
			// 
			resources.ApplyResources(this.buttonTagUp, "buttonTagUp");
			this.buttonTagUp.Name = "buttonTagUp";
			this.buttonTagUp.Click += new System.EventHandler(this.buttonTagUp_Click);
			// 
			// buttonTagClear
			// 
			resources.ApplyResources(this.buttonTagClear, "buttonTagClear");
			this.buttonTagClear.Name = "buttonTagClear";
			this.buttonTagClear.Click += new System.EventHandler(this.buttonTagClear_Click);
			// 
			// listViewTag
			// 
			this.listViewTag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.listViewTag.FullRowSelect = true;
			this.listViewTag.HideSelection = false;
			resources.ApplyResources(this.listViewTag, "listViewTag");
			this.listViewTag.MultiSelect = false;
			this.listViewTag.Name = "listViewTag";
			this.listViewTag.UseCompatibleStateImageBehavior = false;
			this.listViewTag.View = System.Windows.Forms.View.Details;
			this.listViewTag.DoubleClick += new System.EventHandler(this.listViewTag_DoubleClick);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// buttonTagModify
			// 
			resources.ApplyResources(this.buttonTagModify, "buttonTagModify");
			this.buttonTagModify.Name = "buttonTagModify";
			this.buttonTagModify.Click += new System.EventHandler(this.buttonTagModify_Click);
			// 
			// FormOneServer
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOneServer";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormOneServer_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDisconnectTimeoutOnNoSignal)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The checks run in order and stop at the first failure, focusing the offending
			// control without closing the dialog.
			if(comboBoxProtocol.Text.Length == 0)
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("프로토콜을 선택해야 합니다.", "프로토콜 선택 오류");
				else
					if(Tools.IsLangChinese())
						MessageBox.Show("请选择协议。", "选择错误");
					else
						MessageBox.Show("You must select the protocol.", "Protocol error");
                    
				this.comboBoxProtocol.Select();
				return;
			}

			if(this.checkBoxStatusTag.Checked && this.textBoxStatusTag.Text.Trim().Length==0)
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("상태 태그를 설정해야 합니다.", "상태 태그 필요");
				else
					MessageBox.Show("Input the Status Tag.", "Status Tag needed");
				this.textBoxStatusTag.Select();
				return;
			}

			// The test-value notice is only a warning and does not stop the dialog from closing
			// with OK.
			if(this.checkBoxTestValue.Checked)
			{
				if(Tools.IsLangKorean())
					MessageBox.Show("실제 태그값이 아닌 랜덤한 테스트 값을 보내도록 설정하였습니다.", "주의");
				else
					if(Tools.IsLangChinese())
						MessageBox.Show("不设置传输实际标记值，而设置了传输随机的值。", "请注意");
					else
						MessageBox.Show("Random test value selected.", "Attention");
			}
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void FormOneServer_Load(object sender, System.EventArgs e)
		{
			for(int i = 0 ; i < ExternData.driverList.Count ; i++)
			{
				DriverItem item = (DriverItem)ExternData.driverList[i];
				this.comboBoxProtocol.Items.Add(item.name);
			}
		}

		/// <summary>
		/// Finds the driver whose name matches the combo text and loads its assembly from
		/// item.filename. It instantiates the type named ClassExportGate2 and calls its
		/// ProtocolOption method with the current option text. If there is no such type or method,
		/// it returns silently without a message.
		/// </summary>
		private void buttonProtocolOption_Click(object sender, System.EventArgs e)
		{
			DriverItem item;

			if(comboBoxProtocol.Text.Length == 0)
			{
				MessageBox.Show("Protocol not selected.", "Protocol Select");
				return;
			}

			for(int i = 0 ; i < ExternData.driverList.Count ; i++)
			{
				item = (DriverItem)ExternData.driverList[i];

				if(comboBoxProtocol.Text == item.name)
				{
					Assembly assembly = Assembly.LoadFile(item.filename);
					Type[] types = assembly.GetTypes();

					foreach(Type type in types)
					{
						string typeName = type.Name.ToString();

						if(typeName == "ClassExportGate2")
						{
							Object obj = assembly.CreateInstance(type.FullName);

							MethodInfo info = type.GetMethod("ProtocolOption");
							if(info == null)
								return;

							// The argument goes in an array so the invoked method can hand back an
							// edited string. With reflection, a ref parameter's new value is
							// written back into this array.
							object[] param = new object[1];
							param[0] = textBoxProtocolOption.Text;

							//keyValue가 1일경우 성공, 그 외에는 타당치 않은 프로토콜 옵션 입니다.
							int keyValue = (int)info.Invoke(obj, param);
							if(keyValue == 1)				//지우지 마시오.
							{
								textBoxProtocolOption.Text = (string)param[0];
							}

							return;
						}
					}
					return;
				}
			}

			MessageBox.Show("Protocol name is not exist.", "Protocol name error");
			return;
		}

		/// <summary>
		/// Returns -1 when nothing is selected. MultiSelect is false, so index 0 is the only
		/// selection.
		/// </summary>
		private int GetSelectedTagIndex()
		{
			if (listViewTag.SelectedIndices.Count == 0)
				return -1;
			return listViewTag.SelectedIndices[0];
		}

		private void SelectTagIndex(int index)
		{
			if (index < 0 || index >= MAX_TAG_MAP_COUNT)
				return;
			listViewTag.SelectedIndices.Clear();
			listViewTag.SelectedIndices.Add(index);
			listViewTag.EnsureVisible(index);
		}

		private void RefreshTagMapRow(int index)
		{
			if (index < 0 || index >= MAX_TAG_MAP_COUNT)
				return;
			// With invalidateOnly set to false, the row is redrawn at once rather than just marked
			// for a later paint.
			listViewTag.RedrawItems(index, index, false);
		}

		private void RefreshTagMapRange(int index1, int index2)
		{
			// Accepts indices in either order and clamps them to the list. For example, (9999,
			// 10002) redraws only row 9999, and (5, 3) redraws rows 3 to 5.
			int start = Math.Min(index1, index2);
			int end = Math.Max(index1, index2);
			if (start < 0)
				start = 0;
			if (end >= MAX_TAG_MAP_COUNT)
				end = MAX_TAG_MAP_COUNT-1;
			if (start > end)
				return;
			listViewTag.RedrawItems(start, end, false);
		}

		private void listViewTag_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
		{
			// The first column shows the row index, which is the export address. The second shows
			// the mapped tag, or an empty string for an unused slot.
			ListViewItem item = new ListViewItem(e.ItemIndex.ToString());
			item.SubItems.Add(tagMapValues[e.ItemIndex] ?? "");
			e.Item = item;
		}

		public void SetStruct(ClassServer server)
		{
			numericUpDownPort.Value=	server.port;

			comboBoxProtocol.Text = server.protocol;
			textBoxProtocolOption.Text = server.protocol_option;

			// Clears the array first so that no tags from an earlier SetStruct call remain. Tags
			// whose address falls outside the array are skipped silently, and if two tags share an
			// address the later one wins.
			Array.Clear(tagMapValues, 0, tagMapValues.Length);
			this.listViewTag.BeginUpdate();
			for (int i = 0; i < server.arrayTag.Count; i++) 
			{
				ExportTag exportTag = (ExportTag) server.arrayTag[i];
				if (exportTag.address < 0 || exportTag.address >= MAX_TAG_MAP_COUNT)
					continue;
				this.tagMapValues[exportTag.address] = exportTag.tag;
			}
			this.listViewTag.EndUpdate();
			// Selection can be lost if the list handle does not exist yet; the HandleCreated hook
			// selects row 0 again in that case.
			this.SelectTagIndex(0);
			this.listViewTag.Invalidate();

			numericUpDownDisconnectTimeoutOnNoSignal.Value = server.nDisconnectTimeOutOnNoSignal;
			// Setting Checked raises CheckedChanged only when the value changes, which in turn
			// enables or disables the tag controls.
			checkBoxTestValue.Checked = server.bUseTestValue;

			checkBoxStatusTag.Checked = server.bUseStatusTag;
			// Sets the enabled state directly, because CheckedChanged does not fire when the
			// loaded value equals the current one.
			textBoxStatusTag.Enabled = server.bUseStatusTag;
			buttonStatusTag.Enabled = server.bUseStatusTag;
			textBoxStatusTag.Text = server.statusTag;
		}

		public ClassServer GetStruct()
		{
			ClassServer server = new ClassServer();

			server.port = ConvertTool.ToInt32(numericUpDownPort.Value);
			server.protocol = comboBoxProtocol.Text;
			server.protocol_option = textBoxProtocolOption.Text;

			// Scans every slot in ascending order, so arrayTag comes out sorted by address with
			// empty slots left out.
			for (int i = 0; i < MAX_TAG_MAP_COUNT; i++) 
			{
				if ((this.tagMapValues[i] ?? "").Length <= 0)
					continue;
				ExportTag exportTag = new ExportTag();
				exportTag.address = i;
				exportTag.tag = this.tagMapValues[i];
				server.arrayTag.Add(exportTag);
			}

			server.nDisconnectTimeOutOnNoSignal = ConvertTool.ToInt32(numericUpDownDisconnectTimeoutOnNoSignal.Value);
			server.bUseTestValue = checkBoxTestValue.Checked;
			
			server.bUseStatusTag = checkBoxStatusTag.Checked;
			server.statusTag = textBoxStatusTag.Text;

			return server;
		}

		private void Modify()
		{
			// If the tag file has changed and no row is selected, the selector is not opened at
			// all. Otherwise the selection is checked only after the selector closes with OK.
			if (TagEditor.Editor.checkTagFileChanged.IsChanged())
			{
				if (this.GetSelectedTagIndex() < 0)
					return;
			}

			FormSelectTag selectForm = new FormSelectTag();
			selectForm.bUseTagAI = true;
			selectForm.bUseTagAO = true;
			selectForm.bUseTagDI = true;
			selectForm.bUseTagDO = true;
			selectForm.bUseTagST = true;
			selectForm.bUseMultiSelection = true;
			selectForm.checkBoxMultiSelect.Checked = bTagMultiSelection;
			if (selectForm.ShowDialog(this) == DialogResult.OK)
			{
				int itemIndex = this.GetSelectedTagIndex();
				if (itemIndex < 0)
					return;
				int itemCount = selectForm.GetSelectedTagCount();
				// A single slot is written when multi-select is off, when at most one tag was
				// picked, or when the selected row is the last one.
				if (!selectForm.checkBoxMultiSelect.Checked || itemCount <= 1 ||
					itemIndex + 1 >= MAX_TAG_MAP_COUNT)
				{
					tagMapValues[itemIndex] = selectForm.sTag;
					RefreshTagMapRow(itemIndex);
				}
				else
				{
					// Fills consecutive slots starting at the selected row and stops at the end of
					// the array. For example, row 9998 with 5 tags writes rows 9998 and 9999, and
					// the redraw range 9998 to 10002 is clamped to 9999.
					for (int i = 0; i < itemCount; i++) 
					{
						if (itemIndex + i >= MAX_TAG_MAP_COUNT)
							break;
						string sTag = selectForm.GetSelectedFullTagName(i);
						tagMapValues[itemIndex+i] = sTag;
					}
					RefreshTagMapRange(itemIndex, itemIndex+itemCount-1);
				}
				// Saves the checkbox state even if no slot was written, so the next Modify opens
				// the selector the same way.
				bTagMultiSelection = selectForm.checkBoxMultiSelect.Checked;
			}
		}

		private void buttonTagModify_Click(object sender, EventArgs e)
		{
			this.Modify();
		}

		private void buttonTagClear_Click(object sender, EventArgs e)
		{
			int itemIndex = this.GetSelectedTagIndex();
			if (itemIndex < 0)
				return;
			// An empty string marks the slot as unmapped, and GetStruct drops it.
			this.tagMapValues[itemIndex] = "";
			this.RefreshTagMapRow(itemIndex);
		}

		private void buttonTagUp_Click(object sender, EventArgs e)
		{
			int itemIndex = this.GetSelectedTagIndex();
			// A result of 0 or less covers both "nothing selected" and "already the first row".
			if (itemIndex <= 0)
				return;
			// Swaps the two slots, then moves the selection so it follows the tag that moved.
			string temp = this.tagMapValues[itemIndex-1];
			this.tagMapValues[itemIndex-1] = this.tagMapValues[itemIndex];
			this.tagMapValues[itemIndex] = temp;

			RefreshTagMapRange(itemIndex-1, itemIndex);
			SelectTagIndex(itemIndex-1);
		}

		private void buttonTagDown_Click(object sender, EventArgs e)
		{
			int itemIndex = this.GetSelectedTagIndex();
			// The last row cannot move down, and -1 (no selection) is also rejected.
			if (itemIndex < 0 || itemIndex >= MAX_TAG_MAP_COUNT-1)
				return;

			string temp = this.tagMapValues[itemIndex+1];
			this.tagMapValues[itemIndex+1] = this.tagMapValues[itemIndex];
			this.tagMapValues[itemIndex] = temp;

			RefreshTagMapRange(itemIndex, itemIndex+1);
			SelectTagIndex(itemIndex+1);
		}

		private void listViewTag_DoubleClick(object sender, EventArgs e)
		{
			this.Modify();
		}

		private void checkBoxTestValue_CheckedChanged(object sender, EventArgs e)
		{
			bool bTestMode = checkBoxTestValue.Checked;
			// Test mode only locks tag editing. The existing map stays in tagMapValues and is
			// still returned by GetStruct.
			buttonTagClear.Enabled = !bTestMode;
			buttonTagDown.Enabled = !bTestMode;
			buttonTagModify.Enabled = !bTestMode;
			buttonTagUp.Enabled = !bTestMode;
			listViewTag.Enabled = !bTestMode;
		}

		private void checkBoxStatusTag_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = checkBoxStatusTag.Checked;
			textBoxStatusTag.Enabled = enabled;
			buttonStatusTag.Enabled = enabled;
		}

		private void buttonStatusTag_Click(object sender, EventArgs e)
		{
			string sTag, sDesc;

			// The text box is updated only when SelectTag.SelectAi returns OK. A cancelled
			// selection keeps the current status tag.
			if (SelectTag.SelectAi(out sTag, out sDesc) == DialogResult.OK)
			{
				textBoxStatusTag.Text = sTag;
			}
		}
	}
}
