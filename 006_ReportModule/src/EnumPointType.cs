namespace ReportModule
{
	/// <summary>
	/// How an object is held: TWO end points (a line) or a RECT of four corners (a text block).
	/// </summary>
	public enum EnumPointType
	{
		TWO,
		RECT,
	}
}
