namespace ExcelReportData
{
    /// <summary>Where the auto-save settings are kept, one value per item.</summary>
    public interface IExcelReportSettingBackend
    {
        /// <summary>The stored text of the item, or null when it is absent.</summary>
        string Read(string item);

        void Write(string item, object value);
    }
}
