namespace ReportModule
{
	/// <summary>
	/// The minute list page of ETC_MIN_LIST: the same page as the AI minute list's.
	/// </summary>
	public class PropertyPageObjectEtcMinList : PropertyPageObjectAiMinList
	{
	}
}
