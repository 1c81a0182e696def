namespace ReportBasicLib
{
	/// <summary>
	/// DI current value: tag.
	/// </summary>
	public class OBJECT_DI_CURR : OBJECT_TAG
	{
	}
}
