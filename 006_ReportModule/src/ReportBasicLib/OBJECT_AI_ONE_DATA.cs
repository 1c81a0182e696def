namespace ReportBasicLib
{
	/// <summary>
	/// One value over a time (average, minimum, maximum, ...): tag, time.
	/// </summary>
	public class OBJECT_AI_ONE_DATA : OBJECT_TAG_TIME
	{
	}
}
