using AutoLib;

namespace ExcelReportData
{
    /// <summary>Creates and opens the connections of a ReportDbExecutionContext.</summary>
    public interface IReportDbConnectionFactory
    {
        CommonDbConnection Create(ConnectionString dsn);
        void Open(CommonDbConnection connection);
    }
}
