namespace ExcelReportData
{
    /// <summary>A resolved auto-save path, or why there is none (Detail holds the Korean text).</summary>
    public sealed class ExcelReportSavePathResult
    {
        public bool Success { get; private set; }
        public string Path { get; private set; }
        public ExcelReportSavePathError Error { get; private set; }
        public string Detail { get; private set; }

        public static ExcelReportSavePathResult Ok(string path)
        {
            ExcelReportSavePathResult result = new ExcelReportSavePathResult();
            result.Success = true;
            result.Path = path;
            return result;
        }

        public static ExcelReportSavePathResult Fail(ExcelReportSavePathError error, string path, string detail)
        {
            ExcelReportSavePathResult result = new ExcelReportSavePathResult();
            result.Path = path;
            result.Error = error;
            result.Detail = detail;
            return result;
        }
    }
}
