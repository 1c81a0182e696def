using System;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command a new part, asked once for the selection: BasicRptTool.cSaveChange is 2
	/// after OK (the rest follow) and 1 after Cancel (the rest stay unchanged) until
	/// changeInitValiableSetting.
	/// </summary>
	public abstract class change_Command
	{
		private string data;

		protected change_Command(string data)
		{
			this.data = data;
		}

		public string run()
		{
			string[] parts = BasicRptTool.splitCellCommand(data);
			if (parts == null) return data;
			if (BasicRptTool.cSaveChange != 2)
			{
				if (!ask(parts))
				{
					BasicRptTool.cSaveChange = 1;
					return data;
				}
				BasicRptTool.cSaveChange = 2;
			}
			return change(parts);
		}

		/// <summary>Asks for the new part; false when it is cancelled or not valid.</summary>
		protected abstract bool ask(string[] parts);

		/// <summary>The command with the new part.</summary>
		protected abstract string change(string[] parts);
	}
}
