namespace ExcelReportData
{
    /// <summary>What an auto-save does when the target file exists, in combo item order.</summary>
    public enum ExistingFilePolicy
    {
        Overwrite = 0,
        KeepExisting = 1,
        AddNumber = 2
    }
}
