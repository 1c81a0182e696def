namespace AutoLibLocal
{
	/// <summary>The length of one DataGate period.</summary>
	public enum EnumDataTime
	{
		Minute,
		Hour
	}
}
