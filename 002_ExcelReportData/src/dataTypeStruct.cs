namespace ExcelReportData
{
	/// <summary>One data type a member can have: its key, its display name, and how many types need a DSN.</summary>
	public class dataTypeStruct
	{
		public string sDataTitle;
		public string sMainDataTypeBuf;
		public int dataTypeMaxCount;
	}
}
