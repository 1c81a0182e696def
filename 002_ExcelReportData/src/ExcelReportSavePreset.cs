namespace ExcelReportData
{
    /// <summary>
    /// The auto-save presets, in the order of the settings combo items. Custom (4) is the only
    /// one whose patterns the user types.
    /// </summary>
    public enum ExcelReportSavePreset
    {
        Standard = 0,
        DailyFolder = 1,
        SingleFolder = 2,
        SaveTimeHistory = 3,
        Custom = 4
    }
}
