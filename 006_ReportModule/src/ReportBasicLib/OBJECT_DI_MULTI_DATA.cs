namespace ReportBasicLib
{
	/// <summary>
	/// DI values per minute, hour or day: tag, time.
	/// </summary>
	public class OBJECT_DI_MULTI_DATA : OBJECT_TAG_TIME
	{
	}
}
