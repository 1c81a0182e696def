using System;

namespace ExcelReportData
{
	/// <summary>The command codes: indexes into cStartCode, and the connection mode.</summary>
	[Serializable]
	public struct commandCodeStruct
	{
		public int nCommandStartDataCode;
		public int nCommandSeperateCode;
		public bool bAutoConnectionMode;
	}
}
