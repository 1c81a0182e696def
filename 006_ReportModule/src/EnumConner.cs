namespace ReportModule
{
	/// <summary>
	/// The handle of the selected header/footer object under the mouse: a corner, or the body
	/// (MOVE).
	/// </summary>
	public enum EnumConner
	{
		LEFT_TOP,
		RIGHT_TOP,
		LEFT_BOTTOM,
		RIGHT_BOTTOM,
		MOVE,
	}
}
