/*
 * Lets change_Command.run swap a cell command's data identifier: ask offers the member list's
 * dataName values in a drop-down, and change rebuilds the command with the chosen one, keeping
 * target and hour offset.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command another member (data identifier), chosen once for the selection.
	/// </summary>
	public class change_CommandType : change_Command
	{
		/// <summary>
		/// Static, so commands after the first in a selection, whose run skips ask, reuse the
		/// identifier chosen for the first.
		/// </summary>
		private static string sNewMember;
		private ArrayList memberArr;

		public change_CommandType(ConnectionStringList dsnList, ArrayList memberArr, string data) : base(data)
		{
			this.memberArr = memberArr;
		}

		protected override bool ask(string[] parts)
		{
			string[] names = new string[memberArr.Count];
			for (int i = 0; i < memberArr.Count; i++) names[i] = ((memberConfigStruct)memberArr[i]).dataName;
			change_ValueDlg dlg = new change_ValueDlg(Tools.IsLangKorean() ? "데이터 식별자" : "Data identifier", parts[0], names);
			if (dlg.ShowDialog() != DialogResult.OK || dlg.comboBox_Value.Text.Length == 0)
				return false;
			sNewMember = dlg.comboBox_Value.Text;
			return true;
		}

		protected override string change(string[] parts)
		{
			return BasicRptTool.makeCellCommand(sNewMember, parts[1], (parts.Length > 2) ? parts[2] : "");
		}
	}
}
