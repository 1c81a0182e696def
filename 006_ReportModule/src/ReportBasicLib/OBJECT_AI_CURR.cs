namespace ReportBasicLib
{
	/// <summary>
	/// AI current value: tag.
	/// </summary>
	public class OBJECT_AI_CURR : OBJECT_TAG
	{
	}
}
