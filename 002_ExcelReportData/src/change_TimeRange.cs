using System;
using System.Collections;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command another hour offset from the report time (0 drops it), chosen once for the
	/// selection.
	/// </summary>
	public class change_TimeRange : change_Command
	{
		private static int nNewOffset;

		public change_TimeRange(ConnectionStringList dsnList, ArrayList memberArr, string data) : base(data)
		{
		}

		protected override bool ask(string[] parts)
		{
			change_ValueDlg dlg = new change_ValueDlg(Tools.IsLangKorean() ? "시간 오프셋 (시)" : "Hour offset", (parts.Length > 2) ? parts[2] : "0", null);
			return dlg.ShowDialog() == DialogResult.OK && int.TryParse(dlg.comboBox_Value.Text.Trim(), out nNewOffset);
		}

		protected override string change(string[] parts)
		{
			return BasicRptTool.makeCellCommand(parts[0], parts[1], (nNewOffset == 0) ? "" : nNewOffset.ToString());
		}
	}
}
