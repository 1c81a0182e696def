namespace ExcelReportData
{
    public enum ExcelReportSavePathError
    {
        None = 0,
        InvalidRoot,
        InvalidPattern,
        EmptyFileName,
        ReservedName,
        RootEscape,
        ExtensionChanged,
        PathTooLong,
        TargetExists
    }
}
