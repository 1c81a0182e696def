using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using FutureVersion;
using Studio.Communication;
using Xunit;
using static Tests.TestForms;

namespace Tests
{
	/// <summary>
	/// Config > Linux version: the project copy over FTP, against the vsftpd that the test command
	/// starts on 127.0.0.1 (anonymous, writable /home/ubuntu/AutoBase/Project).
	/// </summary>
	public class LinuxCopyTests
	{
		const string Host = "ftp://127.0.0.1";

		/// <summary>The file's text on the server, or null when the server has no such file.</summary>
		static string Download(string url)
		{
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
			request.Method = WebRequestMethods.Ftp.DownloadFile;
			request.Credentials = new NetworkCredential("anonymous", "anonymous@example.com");
			request.KeepAlive = false;
			try
			{
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					return reader.ReadToEnd();
			}
			catch (WebException)
			{
				return null;
			}
		}

		static void Write(string dir, string name, string text)
		{
			string path = Path.Combine(dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
		}

		[Fact]
		public void ProjectIsCopiedToTheTargetAsTheDialogDoes()
		{
			string project = TestProject.Create();
			Write(project, "Menu/startup.mnux", "BEGIN\nEND\n");
			Write(project, "graphic/main.modx", "<ObjectRoot />");
			Write(project, "Runtime/Protocol/SmartModbus.so", "library");
			Write(project, "Config/empty.cfg", "");
			string stale = Path.Combine(Path.GetTempPath(), "stale-" + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(stale, "old");

			Type type = typeof(FormConfigLinuxVersion).Assembly.GetType("FutureVersion.FtpHelper");
			object ftp = Activator.CreateInstance(type, Host, "anonymous", "anonymous@example.com", true);
			string remote = Host + "/" + "/home/ubuntu/AutoBase/Project/T" + Guid.NewGuid().ToString("N");
			// A copy left on the target from before.
			Call(ftp, "CreateDirectory", remote);
			Call(ftp, "CreateDirectory", remote + "/old");
			Call(ftp, "UploadFile", stale, remote + "/old/stale.txt");
			try
			{
				// The dialog's sequence: check, delete the old copy, make the folder, upload the tree.
				Assert.True((bool)Call(ftp, "CheckConnection", Host + "/"));
				Assert.True((bool)Call(ftp, "DirectoryExists", remote));
				// A target that cannot be reached (nothing listens on port 2) fails with the transfer's own error.
				WebException down = Assert.Throws<WebException>(() => Call(ftp, "DirectoryExists", Host + ":2//home/ubuntu/AutoBase/Project/T"));
				Assert.Equal(WebExceptionStatus.ConnectFailure, down.Status);
				Call(ftp, "DeleteDirectoryRecursive", remote);
				Assert.False((bool)Call(ftp, "DirectoryExists", remote));
				Call(ftp, "CreateDirectory", remote);
				Call(ftp, "UploadDirectory", project.Replace("\\", "/"), remote);

				Assert.Equal("BEGIN\nEND\n", Download(remote + "/Menu/startup.mnux"));
				Assert.Equal("<ObjectRoot />", Download(remote + "/graphic/main.modx"));
				// Protocol libraries and empty files stay behind; the old copy is gone.
				Assert.Null(Download(remote + "/Runtime/Protocol/SmartModbus.so"));
				Assert.Null(Download(remote + "/Config/empty.cfg"));
				Assert.Null(Download(remote + "/old/stale.txt"));
				Assert.True((bool)Call(ftp, "DirectoryExists", remote + "/Runtime/Protocol"));
			}
			finally
			{
				Call(ftp, "DeleteDirectoryRecursive", remote);
				File.Delete(stale);
			}
		}

		[Fact]
		public void DialogReadsTheProjectSettingsAndShowsAFailedConnection()
		{
			string project = TestProject.Create();
			Write(project, "Config/project.cfg", "Compact,Config,CopyProject,0\nCompact,Config,RemoveProjectBeforeCopy,1\n");
			Write(project, "Config/port.cfg", "3,1,DLL-Modbus\n4,0,DLL-Other\n");

			using (FormConfigLinuxVersion form = new FormConfigLinuxVersion())
			{
				form.Show();
				Assert.False(Field<CheckBox>(form, "checkBoxCopyProject").Checked);
				CheckBox remove = Field<CheckBox>(form, "checkBoxRemoveProjectBeforeCopy");
				Assert.True(remove.Checked);
				Assert.False(remove.Enabled);
				Assert.Equal("euc-kr", Field<ComboBox>(form, "comboBox_ftpencoding").Text);
				PORT_STRUCT[] ports = Field<PORT_STRUCT[]>(form, "ports");
				Assert.Equal(FormConfigAllPort.MAX_PORT, ports.Length);
				Assert.True(ports[3].bActiveFlag);
				Assert.Equal("DLL-Modbus", ports[3].sScanProtocol);
				Assert.False(ports[4].bActiveFlag);
				Assert.False(ports[0].bActiveFlag);

				// Nothing listens on port 2: the confirmation is answered Yes, the failure box closed.
				Field<TextBox>(form, "ftp_host").Text = Host + ":2";
				using (Timer timer = new Timer())
				{
					timer.Interval = 200;
					timer.Tick += delegate
					{
						foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
							if (open != form && open.Modal) open.DialogResult = DialogResult.Yes;
					};
					timer.Start();
					Call(form, "button1_Click_1", form, EventArgs.Empty);
				}
				Assert.Equal("Connection Failed", Field<Label>(form, "label_ftpStatus").Text);
				form.Close();
			}
		}
	}
}
