namespace ReportBasicLib
{
	/// <summary>
	/// Times every nMinute minutes, nCount rows: nMinute, nCount.
	/// </summary>
	public class OBJECT_ETC_MIN_LIST : OBJECT_MIN_LIST
	{
	}
}
