namespace ReportBasicLib
{
	/// <summary>
	/// A series over a time (trend, chart, ...): tag, time.
	/// </summary>
	public class OBJECT_AI_MULTI_DATA : OBJECT_TAG_TIME
	{
	}
}
