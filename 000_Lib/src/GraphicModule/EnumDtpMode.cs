using System;

namespace GraphicModule
{
	/// <summary>
	/// Date/time picker: one instant or a start/end range.
	/// </summary>
	public enum EnumDtpMode
	{
		Instant,
		Range
	}
}
