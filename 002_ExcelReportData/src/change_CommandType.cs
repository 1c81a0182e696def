using System;
using System.Collections;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command another member (data identifier). The member is chosen once for the
	/// selection: BasicRptTool.cSaveChange is 2 after OK (the rest follow) and 1 after Cancel
	/// (the rest stay unchanged) until changeInitValiableSetting.
	/// </summary>
	public class change_CommandType
	{
		private static string sNewMember;
		private ConnectionStringList dsnList;
		private ArrayList memberArr;
		private string data;

		public change_CommandType(ConnectionStringList dsnList, ArrayList memberArr, string data)
		{
			this.dsnList = dsnList;
			this.memberArr = memberArr;
			this.data = data;
		}

		public string run()
		{
			string[] parts = BasicRptTool.splitCellCommand(data);
			if (parts == null) return data;
			if (BasicRptTool.cSaveChange != 2)
			{
				string[] names = new string[memberArr.Count];
				for (int i = 0; i < memberArr.Count; i++) names[i] = ((memberConfigStruct)memberArr[i]).dataName;
				change_ValueDlg dlg = new change_ValueDlg(Tools.IsLangKorean() ? "데이터 식별자" : "Data identifier", parts[0], names);
				if (dlg.ShowDialog() != DialogResult.OK || dlg.comboBox_Value.Text.Length == 0)
				{
					BasicRptTool.cSaveChange = 1;
					return data;
				}
				sNewMember = dlg.comboBox_Value.Text;
				BasicRptTool.cSaveChange = 2;
			}
			return BasicRptTool.makeCellCommand(sNewMember, parts[1], (parts.Length > 2) ? parts[2] : "");
		}
	}
}
