using System;

namespace ExcelReportData
{
    /// <summary>
    /// Starts a report run: one snapshot time and one connection per DSN, shared by every cell
    /// command until the returned context is disposed.
    /// </summary>
    public static class ReportExecutionCoordinator
    {
        private static ReportExecutionContext current;

        /// <summary>The run in progress, or null. A disposed run has no DbContext.</summary>
        public static ReportExecutionContext Current
        {
            get
            {
                ReportExecutionContext context = current;
                if (context == null || context.DbContext == null) return null;
                return context;
            }
        }

        public static ReportExecutionContext Begin(DateTime snapshotTime)
        {
            ReportExecutionContext context = new ReportExecutionContext(snapshotTime);
            context.DbContext = new ReportDbExecutionContext();
            current = context;
            return context;
        }
    }
}
