namespace AutoLibLocal
{
	/// <summary>How DataGate folds the history values of one period into one value.</summary>
	public enum EnumDataType
	{
		/// <summary>The mean of the values recorded in the period.</summary>
		Average,
		/// <summary>The last value recorded before the period ends (a state).</summary>
		Last
	}
}
