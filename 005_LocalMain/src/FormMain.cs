using System;
using System.Windows.Forms;
using GraphicModule;

namespace LocalMain
{
	/// <summary>
	/// The run-time main window: the menu built from the project's menu file, and a status line
	/// with the duplex state and the last menu script report.
	/// </summary>
	public class FormMain : Form
	{
		const string MenuScriptPrefix = "ID_MENU_SCRIPT_";

		readonly DuplexInfo duplexInfo = new DuplexInfo();
		readonly StatusBar statusBar = new StatusBar();
		readonly StatusBarPanel panelDuplex = new StatusBarPanel();
		readonly StatusBarPanel panelMessage = new StatusBarPanel();
		readonly Timer timerDuplex = new Timer();

		public FormMain()
		{
			Text = "LocalMain";
			ClientSize = new System.Drawing.Size(640, 400);
			panelDuplex.AutoSize = StatusBarPanelAutoSize.Contents;
			panelMessage.AutoSize = StatusBarPanelAutoSize.Spring;
			statusBar.ShowPanels = true;
			statusBar.Panels.AddRange(new StatusBarPanel[] { panelDuplex, panelMessage });
			Controls.Add(statusBar);

			Menu = C_Menu.LoadAutoBaseMenu(new C_Menu.CallBack(MenuCommand));

			ScriptFunctionMenu.Reported += ShowMessage;
			timerDuplex.Interval = 1000;
			timerDuplex.Tick += delegate { ShowDuplex(); };
			timerDuplex.Start();
			ShowDuplex();
		}

		/// <summary>Maps the ids of the menu file to handlers; null for an unknown id.</summary>
		public EventHandler MenuCommand(string id)
		{
			if (id == "ID_EXIT")
				return delegate { Close(); };
			int n;
			if (id.StartsWith(MenuScriptPrefix) && int.TryParse(id.Substring(MenuScriptPrefix.Length), out n))
				return C_Menu.SeekMenuScript(n);
			return null;
		}

		void ShowDuplex()
		{
			panelDuplex.Text = string.Format("Active: {0}  Standby: {1}",
				duplexInfo.GetDI(EnumDuplexInfo.DuplexActive), duplexInfo.GetDI(EnumDuplexInfo.DuplexStandby));
		}

		void ShowMessage(string message)
		{
			panelMessage.Text = message;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			ScriptFunctionMenu.Reported -= ShowMessage;
			timerDuplex.Stop();
			base.OnFormClosed(e);
		}
	}
}
