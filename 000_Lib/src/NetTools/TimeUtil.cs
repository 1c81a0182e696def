using System;

namespace NetTools
{
	public static class TimeUtil
	{
		/// <summary>The number of days of the month.</summary>
		public static int getmonthlimit(int year, int month)
		{
			return DateTime.DaysInMonth(year, month);
		}
	}
}
