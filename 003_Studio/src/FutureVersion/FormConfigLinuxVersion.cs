/*
 * Presents a fixed-size dialog that uploads the local working project folder to a remote Linux
 * host over FTP and keeps a few copy options. On load it reads the copy flags from project config,
 * fills the program-version list from local subfolders, hides the program group, seeds the FTP
 * user and encoding, and rebuilds the static port table. The copy button asks for confirmation,
 * disables itself and connects with the typed credentials. When project copy is checked, it
 * optionally removes the fixed remote project folder, then creates and fills it. A failure other
 * than a connect failure triggers one retry as an anonymous user, and the button is re-enabled
 * afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLib;
using AutoLibLocal;
using Studio.Communication;

namespace FutureVersion
{
	/// <summary>
	/// Dialog for copying the project to a Linux target over FTP.
	/// </summary>
	public class FormConfigLinuxVersion : System.Windows.Forms.Form
	{

        /// <summary>
        /// Entry of the do-not-copy file list; bCopyIfNotExists true means the file is skipped only
        /// when the target already has it, false means it is skipped either way.
        /// </summary>
        class DontCopyListItem
        {
            public string filename;
            public bool bCopyIfNotExists = false;
        }

        private System.Windows.Forms.CheckBox checkBoxCopyProgram;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ComboBox comboBoxProgramVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxCopyProject;
		private System.Windows.Forms.CheckBox checkBoxRemoveProjectBeforeCopy;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox ftp_pwd;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox ftp_user;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox ftp_host;
		private System.Windows.Forms.Label label_ftpStatus;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBox_ftpencoding;
		/// <summary>
		/// Shared by every instance of the dialog, and each load replaces it with a freshly read
		/// table of FormConfigAllPort.MAX_PORT entries.
		/// </summary>
		private static PORT_STRUCT[] ports;
		private string sSourceRootPath,sTargetRootPath;

		static bool bRestartAfterDeployment = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		NetTools.TimeOutClass timeoutHang = new NetTools.TimeOutClass();
        /// <summary>
        /// Filled by the AddDontCopyList methods and emptied by ClearDontCopyList; file entries
        /// hold a path joined with a backslash, directory entries hold the plain string passed in.
        /// </summary>
        List<DontCopyListItem> arrayDontCopyListFile = new List<DontCopyListItem>();
        ArrayList arrayDontCopyListDir = new ArrayList();

		public FormConfigLinuxVersion()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null ) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigLinuxVersion));
            this.checkBoxCopyProgram = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxProgramVersion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBox_ftpencoding = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label_ftpStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ftp_pwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ftp_user = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.ftp_host = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxRemoveProjectBeforeCopy = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyProject = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxCopyProgram
            // 
            resources.ApplyResources(this.checkBoxCopyProgram, "checkBoxCopyProgram");
            this.checkBoxCopyProgram.Name = "checkBoxCopyProgram";
            this.checkBoxCopyProgram.CheckedChanged += new System.EventHandler(this.checkBoxCopyProgram_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxProgramVersion);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBoxCopyProgram);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBoxProgramVersion
            // 
            this.comboBoxProgramVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProgramVersion.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxProgramVersion, "comboBoxProgramVersion");
            this.comboBoxProgramVersion.Name = "comboBoxProgramVersion";
            this.comboBoxProgramVersion.Sorted = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.comboBox_ftpencoding);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label_ftpStatus);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.ftp_pwd);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.ftp_user);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.ftp_host);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBox_ftpencoding
            // 
            this.comboBox_ftpencoding.FormattingEnabled = true;
            this.comboBox_ftpencoding.Items.AddRange(new object[] {
            resources.GetString("comboBox_ftpencoding.Items"),
            resources.GetString("comboBox_ftpencoding.Items1")});
            resources.ApplyResources(this.comboBox_ftpencoding, "comboBox_ftpencoding");
            this.comboBox_ftpencoding.Name = "comboBox_ftpencoding";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label_ftpStatus
            // 
            resources.ApplyResources(this.label_ftpStatus, "label_ftpStatus");
            this.label_ftpStatus.BackColor = System.Drawing.Color.Black;
            this.label_ftpStatus.ForeColor = System.Drawing.Color.White;
            this.label_ftpStatus.Name = "label_ftpStatus";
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
            // ftp_pwd
            // 
            resources.ApplyResources(this.ftp_pwd, "ftp_pwd");
            this.ftp_pwd.Name = "ftp_pwd";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ftp_user
            // 
            resources.ApplyResources(this.ftp_user, "ftp_user");
            this.ftp_user.Name = "ftp_user";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // ftp_host
            // 
            resources.ApplyResources(this.ftp_host, "ftp_host");
            this.ftp_host.Name = "ftp_host";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxRemoveProjectBeforeCopy);
            this.groupBox3.Controls.Add(this.checkBoxCopyProject);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // checkBoxRemoveProjectBeforeCopy
            // 
            resources.ApplyResources(this.checkBoxRemoveProjectBeforeCopy, "checkBoxRemoveProjectBeforeCopy");
            this.checkBoxRemoveProjectBeforeCopy.Name = "checkBoxRemoveProjectBeforeCopy";
            // 
            // checkBoxCopyProject
            // 
            resources.ApplyResources(this.checkBoxCopyProject, "checkBoxCopyProject");
            this.checkBoxCopyProject.Name = "checkBoxCopyProject";
            this.checkBoxCopyProject.CheckedChanged += new System.EventHandler(this.checkBoxCopyProject_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormConfigLinuxVersion
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigLinuxVersion";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormConfigLinuxVersion_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Adds the name of each subfolder of a fixed local folder to the combo and selects the
		/// last item, and does nothing when that folder is missing. Existing items are not cleared,
		/// so a second call lists each name twice.
		/// </summary>
		static public void FillComboCompactProgramVersion(ComboBox combo)
		{
			string dir = "C:\\Autobase.Smart";
			if(System.IO.Directory.Exists(dir) == false)
				return;
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir);

			System.IO.DirectoryInfo diSub;
			System.IO.DirectoryInfo [] diArray = di.GetDirectories("*.*");
			for(int index = 0 ; index < diArray.Length ; index ++)
			{
				diSub = diArray[index];
				combo.Items.Add(diSub.Name);
			}
			// With no subfolders nothing is selected. Because comboBoxProgramVersion is Sorted,
			// the last index is the greatest name in sort order, e.g. folders 2.1 and 2.3 leave
			// 2.3 selected.
			if(combo.Items.Count > 0)
			{
				combo.SelectedIndex = combo.Items.Count - 1;
			}
		}

		// 포트 리스트 얻기
		private void GetPortList()
		{
			// One slot per port number from 0 to MAX_PORT - 1, each filled by CommDeviceRead
			// through ScanPortInitOne.
			ports = new PORT_STRUCT[FormConfigAllPort.MAX_PORT];
			for(int i = 0; i < FormConfigAllPort.MAX_PORT; i++)
			{
				ports[i] = new PORT_STRUCT();
				ports[i].no = i;

				ScanPortInitOne(ports[i]);
			}
		}
		
		// 포트 정보 읽기
		private void ScanPortInitOne(PORT_STRUCT pt)
		{
			FormConfigAllPort.CommDeviceRead( pt );
		}		

		void EnableDisableProgram()
		{
			comboBoxProgramVersion.Enabled = checkBoxCopyProgram.Checked;
		}
		void EnableDisableProject()
		{
			checkBoxRemoveProjectBeforeCopy.Enabled = checkBoxCopyProject.Checked;
		}

		void ClearDontCopyList()
		{
			arrayDontCopyListDir.Clear();
			arrayDontCopyListFile.Clear();
		}

		/// <summary>
		/// Builds the key as dir, backslash, file, e.g. dir C:\P and file a.ini give C:\P\a.ini,
		/// and marks the file skipped whether or not the target has it.
		/// </summary>
		void AddDontCopyListFile(string dir, string file)
		{
			string path = dir + "\\" + file;
			// 이 폴더에 파일이 없는 경우와 있는 경우 모두 복사하지 않도록 함
			DontCopyListItem item = new DontCopyListItem();
			item.filename = path;
			item.bCopyIfNotExists = false;
			arrayDontCopyListFile.Add(item);
		}
		/// <summary>
		/// Same key as AddDontCopyListFile, but the file is still copied when the target lacks it.
		/// </summary>
		void AddDontCopyListFileOnlyExists(string dir, string file)
		{
			string path = dir + "\\" + file;
			// 이 폴더에 파일이 없는 경우는 복사하지만 있는 경우 복사하지 않도록 함
			DontCopyListItem item = new DontCopyListItem();
			item.filename = path;
			item.bCopyIfNotExists = true;
			arrayDontCopyListFile.Add(item);
		}
        void AddDontCopyListDir(string dir)
        {
            arrayDontCopyListDir.Add(dir);
        }
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The designer gives this button a DialogResult of Cancel; this handler sets OK before
		/// closing, so the caller sees OK when a click or the Enter key reaches here.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void checkBoxCopyProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableProgram();
		}

		private void checkBoxCopyProject_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableProject();
		}

        /// <summary>
        /// Shows progress in label_ftpStatus, and Application.DoEvents after each status change
        /// lets the label repaint during the blocking FTP calls. Returning early from any branch
        /// still runs the finally block that re-enables the button.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            string message;
            message = "Target folders in ATL will be deleted. \n Are you sure? ";
            DialogResult dlg = MessageBox.Show(message, "Copy to ATL", MessageBoxButtons.YesNo);
            // The box offers only Yes and No, so anything but No goes on with the copy.
            if (dlg == DialogResult.No)
                return;

            label_ftpStatus.ForeColor = Color.Yellow;
            label_ftpStatus.Text = "Copy is started";
            string ftpHost = ftp_host.Text.Trim();
            //LinuxVer
            string ftpProjPath = "/home/ubuntu/AutoBase/Project/Default";

            string ftpUser = ftp_user.Text.Trim();
            string ftpPass = ftp_pwd.Text;
            string sProApath = AutoLibLocal.TotalConfig.sDirWorkProject;
            //LinuxVer
            string sProDir = "SmartScada/Runtime";


            string programver = comboBoxProgramVersion.Text;
            // Backslashes become forward slashes before the path reaches UploadDirectory, e.g.
            // C:\Work\Proj becomes C:/Work/Proj.
            sProApath = sProApath.Replace("\\", "/");

            string ftpProjFull = ftpHost + "/" + ftpProjPath;
            string ftpRemotePath;

            FtpHelper ftpHelper;
            // The button stays disabled until this copy ends, so DoEvents cannot start a second one.
            button1.Enabled = false;
            try
            {
                ftpHelper = new FtpHelper(ftpHost, ftpUser, ftpPass, true);
                ftpHelper.encoding = comboBox_ftpencoding.Text;
                // A failed check returns here without retrying; only an exception thrown inside
                // this try reaches the anonymous retry.
                if (!ftpHelper.CheckConnection(ftpHost + "/"))
                {
                    label_ftpStatus.ForeColor = Color.Red;
                    label_ftpStatus.Text = "Connection Failed";
                    MessageBox.Show("Connection Failed");
                    return;
                }


                if (checkBoxCopyProject.Checked)
                {
                    ftpHelper.bCopyProtocol = false;
                    //Make Project dir 
                    ftpRemotePath = ftpProjFull;
                    // With remove-before-copy checked an existing remote folder is removed first, so
                    // the upload lands in a freshly created, empty folder; otherwise the upload
                    // overwrites into the folder that is there.
                    if (checkBoxRemoveProjectBeforeCopy.Checked && ftpHelper.DirectoryExists(ftpRemotePath))
                    {
                        label_ftpStatus.Text = "Deleting existing folder...";
                        Application.DoEvents();
                        ftpHelper.DeleteDirectoryRecursive(ftpRemotePath);
                    }
                    label_ftpStatus.Text = "Creating remote folder...";
                    Application.DoEvents();
                    // Checked again after the optional delete, so the folder is created both when
                    // it was just removed and when it never existed.
                    if (!ftpHelper.DirectoryExists(ftpRemotePath)) ftpHelper.CreateDirectory(ftpRemotePath);

                    label_ftpStatus.Text = "Uploading folder...";
                    Application.DoEvents();
                    ftpHelper.UploadDirectory(sProApath, ftpRemotePath);
                }

                label_ftpStatus.ForeColor = Color.Lime;
                label_ftpStatus.Text = "Done.";
                MessageBox.Show("Done.");
            }
            catch (Exception ex)
            {
                // ConnectFailure means the remote host could not be reached at all, so a retry
                // with other credentials is skipped and the error is shown.
                if (ex is System.Net.WebException)
                {
                    System.Net.WebException wex = (System.Net.WebException)ex;
                    if ((wex.Status == System.Net.WebExceptionStatus.ConnectFailure))
                    {
                        label_ftpStatus.ForeColor = Color.Red;
                        label_ftpStatus.Text = ex.Message;
                        MessageBox.Show(wex.ToString());
                        return;
                    }
                }

                //Try to Log In with anonymous
                try
                {
                    // The retry uses the same local source and target folder as the first attempt,
                    // with other credentials.
                    ftpUser = "anonymous";
                    ftpPass = "anonymous@example.com";

                    label_ftpStatus.ForeColor = Color.Orange;
                    label_ftpStatus.Text = " Trying with anonymous";
                    Application.DoEvents();

                    // The host is read again from the text box, so edits made while DoEvents ran
                    // take effect in the retry; the remote path is rebuilt from that same host.
                    ftpHost = ftp_host.Text.Trim();
                    ftpProjFull = ftpHost + "/" + ftpProjPath;
                    // A new helper is needed because the credentials are passed only through the
                    // constructor.
                    ftpHelper = new FtpHelper(ftpHost, ftpUser, ftpPass, true);
                    ftpHelper.encoding = comboBox_ftpencoding.Text;
                    // This message includes the first attempt's exception so the original cause is
                    // not lost.
                    if (!ftpHelper.CheckConnection(ftpHost + "/"))
                    {
                        label_ftpStatus.ForeColor = Color.Red;
                        label_ftpStatus.Text = "Connection Failed";
                        MessageBox.Show(ex.ToString() + "\n\nConnection Failed");
                        return;
                    }


                    if (checkBoxCopyProject.Checked)
                    {
                        ftpHelper.bCopyProtocol = false;
                        //Make Project dir 
                        ftpRemotePath = ftpProjFull;
                        if (checkBoxRemoveProjectBeforeCopy.Checked && ftpHelper.DirectoryExists(ftpRemotePath))
                        {
                            label_ftpStatus.Text = "Deleting existing folder...";
                            Application.DoEvents();
                            ftpHelper.DeleteDirectoryRecursive(ftpRemotePath);
                        }
                        label_ftpStatus.Text = "Creating remote folder...";
                        Application.DoEvents();
                        if (!ftpHelper.DirectoryExists(ftpRemotePath)) ftpHelper.CreateDirectory(ftpRemotePath);
 
                        label_ftpStatus.Text = "Uploading folder...";
                        Application.DoEvents();
                        ftpHelper.UploadDirectory(sProApath, ftpRemotePath);
                    }

                    label_ftpStatus.ForeColor = Color.Lime;
                    label_ftpStatus.Text = "Done.";
                    MessageBox.Show("Done.");
                }
                catch (Exception exx)
                {
                    // A connect failure on the retry shows both exceptions and stops, the same as
                    // the first attempt's check.
                    if (exx is System.Net.WebException)
                    {
                        System.Net.WebException wex = (System.Net.WebException)exx;
                        if (wex.Status == System.Net.WebExceptionStatus.ConnectFailure)
                        {
                            label_ftpStatus.ForeColor = Color.Red;
                            label_ftpStatus.Text = wex.Message;
                            MessageBox.Show(ex.ToString() + "\n\n" + wex.ToString());
                            return;
                        }
                    }

                    // Reached when the anonymous attempt also fails for a reason other than a
                    // connect failure. The full text of both attempts' exceptions is shown.
                    label_ftpStatus.ForeColor = Color.Red;
                    label_ftpStatus.Text = exx.Message;

                    MessageBox.Show(ex.ToString() + "\n\n" + exx.ToString());

                }
            
            }
            finally
            {
                // Runs after every path above, including the early returns inside try and catch,
                // so those returns do not leave the button disabled.
                button1.Enabled = true;
            }
        }


		/// <summary>
		/// The checkboxes get their saved values before EnableDisableProgram and
		/// EnableDisableProject run; those are called directly because setting Checked to the value
		/// it already holds raises no CheckedChanged event.
		/// </summary>
		private void FormConfigLinuxVersion_Load(object sender, System.EventArgs e)
		{
			checkBoxCopyProgram.Checked = TotalConfigProject.LoadConfig( "Compact","Config", "CopyProgram",false );
			checkBoxCopyProject.Checked = TotalConfigProject.LoadConfig( "Compact","Config", "CopyProject", true );
			// The program-version group is hidden, so its checkbox and combo keep their loaded
			// values but the user cannot change them.
			groupBox1.Visible = false;

            ftp_user.Text = "ubuntu";
            ftp_pwd.Text = "CHANGE_ME";
            // Index 1 picks the second of the two entries the designer loads from resources; that
            // text is passed to FtpHelper.encoding on each copy attempt.
            comboBox_ftpencoding.SelectedIndex = 1;

			checkBoxRemoveProjectBeforeCopy.Checked = TotalConfigProject.LoadConfig( "Compact","Config", "RemoveProjectBeforeCopy", false );
			FillComboCompactProgramVersion(comboBoxProgramVersion);

			EnableDisableProgram();
			EnableDisableProject();

			// Runs last, after the controls are set, and replaces the shared static port table on
			// every load of the dialog.
			GetPortList();
		}
	}
}
