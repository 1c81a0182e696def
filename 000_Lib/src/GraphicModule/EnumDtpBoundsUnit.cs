using System;

namespace GraphicModule
{
	/// <summary>
	/// Date/time picker: the unit of the recent range.
	/// </summary>
	public enum EnumDtpBoundsUnit
	{
		DAY = 0,
		MONTH = 1,
		YEAR = 2
	}
}
