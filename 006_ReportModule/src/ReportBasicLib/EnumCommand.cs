namespace ReportBasicLib
{
	/// <summary>
	/// The cell commands ("=AI_AVG,..."); NONE is a name that is no command.
	/// </summary>
	public enum EnumCommand
	{
		AI_CURR,
		AI_AVG,
		AI_MIN,
		AI_MAX,
		AI_STD,
		AI_SUM,
		DI_AVG,
		DI_SUM,
		AI_TREND,
		AI_CHART,
		AI_SPECTRUM,
		AI_ORBIT,
		AI_POLAR,
		ALARM,
		AI_MIN_LIST,
		AI_MOMENT,
		AI_MOMENT_TIME,
		AI_MAX_SUM,
		DI_MAX_SUM,
		DI_CURR,
		DI_THIS_MINUTE,
		DI_THIS_HOUR,
		DI_LATEST,
		DI_MINUTE_DATA,
		DI_HOUR_DATA,
		DI_DAY_DATA,
		DI_MOMENT,
		DI_MOMENT_TIME,
		DI_ALARM,
		DI_ONOFF_LIST,
		DI_ONOFF_TIME,
		DI_ONOFF_DURATION,
		ETC_MULTI_COUNT,
		ETC_MIN_LIST,
		ETC_DATABASE,
		ETC_STRING_VAR,
		NONE,
	}
}
