namespace ReportBasicLib
{
	/// <summary>
	/// One DI value of a period: tag, time.
	/// </summary>
	public class OBJECT_DI_ONE_DATA : OBJECT_TAG_TIME
	{
	}
}
