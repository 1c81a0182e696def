using System;
using System.Collections;
using System.Data;
using System.Globalization;
using AutoLib;
using AutoLibLocal;

namespace ExcelReportData
{
    /// <summary>
    /// The cell commands: start code + member name + separator + target [+ separator + hour offset
    /// from the report time]. The member's data type decides the source: the DSN type reads
    /// table.column of its data source at the report time, AI and DI read the project's history,
    /// and the list type gives one row a minute (time, value) over the min-list range. Within a
    /// report run the run's connections and snapshot time are used; a period that starts after the
    /// snapshot has no value yet.
    /// </summary>
    public static partial class BasicRptTool
    {
        private const int dataTypeDsn = 0;
        private const int dataTypeAi = 1;
        private const int dataTypeDi = 2;
        private const int dataTypeList = 3;

        // The last list loaded: its command text and rows.
        private static string multiCommand;
        private static DataTable multiTable;
        private static int multiColumnCount;

        private class CellCommand
        {
            public memberConfigStruct member;
            public string target;
            public int offset;
            public int dataType;
        }

        /// <summary>The parts of a command (member, target[, offset]), or null for other text.</summary>
        internal static string[] splitCellCommand(string buf)
        {
            if (buf == null || buf.Length < 2) return null;
            if (buf[0] != reportConfig.cStartCode[reportConfig.code.nCommandStartDataCode % nSeperateCharCount]) return null;
            string[] parts = buf.Substring(1).Split(reportConfig.cStartCode[reportConfig.code.nCommandSeperateCode % nSeperateCharCount]);
            if (parts.Length < 2 || parts.Length > 3) return null;
            return parts;
        }

        internal static string makeCellCommand(string member, string target, string offset)
        {
            char sep = reportConfig.cStartCode[reportConfig.code.nCommandSeperateCode % nSeperateCharCount];
            string buf = reportConfig.cStartCode[reportConfig.code.nCommandStartDataCode % nSeperateCharCount] + member + sep + target;
            if (offset != null && offset.Length > 0) buf += sep + offset;
            return buf;
        }

        private static CellCommand parseCellCommand(ArrayList memberArr, string buf)
        {
            string[] parts = splitCellCommand(buf);
            if (parts == null) return null;
            CellCommand cmd = new CellCommand();
            if (parts.Length == 3 && !int.TryParse(parts[2].Trim(), out cmd.offset)) return null;
            foreach (memberConfigStruct member in memberArr)
            {
                if (member.dataName == parts[0]) cmd.member = member;
            }
            if (cmd.member == null) return null;
            cmd.target = parts[1].Trim();
            cmd.dataType = getDataTypeIndex(cmd.member);
            return cmd;
        }

        public static int getCellDataReadLineCount(ArrayList memberArr, string buf)
        {
            CellCommand cmd = parseCellCommand(memberArr, buf);
            if (cmd == null) return 0;
            if (cmd.dataType == dataTypeList) return getMinListCount();
            return 1;
        }

        public static string getCurrCommandNoneString(ArrayList memberArr, string buf)
        {
            CellCommand cmd = parseCellCommand(memberArr, buf);
            if (cmd == null || cmd.member.noneDataString == null) return "";
            return cmd.member.noneDataString;
        }

        /// <summary>
        /// The value of a command; for a list, the cell nColumn (0 time, 1 value) of row nRow.
        /// A command with an unknown member is returned as it is.
        /// </summary>
        public static string getMainCellDataValue(ConnectionStringList dsn, ArrayList memberArr, string buf, int nColumn, int nRow)
        {
            CellCommand cmd = parseCellCommand(memberArr, buf);
            if (cmd == null) return buf;
            string none = (cmd.member.noneDataString == null) ? "" : cmd.member.noneDataString;
            try
            {
                if (cmd.dataType == dataTypeList)
                {
                    if (buf != multiCommand || multiTable == null) loadMultiTable(cmd, buf);
                    if (nRow < 0 || nRow >= multiTable.Rows.Count) return none;
                    DataRow row = multiTable.Rows[nRow];
                    if (nColumn == 0) return ((DateTime)row["Time"]).ToString("yyyy-MM-dd HH:mm");
                    if (row["Value"] == DBNull.Value || (DateTime)row["Time"] > getSnapshotTime()) return none;
                    return ((double)row["Value"]).ToString(CultureInfo.InvariantCulture);
                }

                DateTime t = reportConfig.dt.AddHours(cmd.offset);
                if (t > getSnapshotTime()) return none;
                object value = null;
                if (cmd.dataType == dataTypeDsn)
                {
                    string table, column, where;
                    object[] args = getDsnWhere(cmd, t, out table, out column, out where);
                    if (args == null) return none;
                    value = runDsnCommand(dsn, cmd.member.dsnName,
                        delegate(CommonDbConnection conn) { return conn.ExecuteScalar("SELECT " + column + " FROM " + table + where, args); });
                }
                else if (cmd.dataType == dataTypeAi)
                {
                    DataSet ds = ReportExecutionDataAccess.GetDataAi(new DataGate(), cmd.target, EnumDataType.Average, EnumDataTime.Hour,
                        t.Year, t.Month, t.Day, t.Hour, 0, 1, 1);
                    value = ds.Tables[0].Rows[0]["Value"];
                }
                else if (cmd.dataType == dataTypeDi)
                {
                    DataSet ds = ReportExecutionDataAccess.GetDataDi(new DataGate(), cmd.target, EnumDataType.Last, EnumDataTime.Minute,
                        t.Year, t.Month, t.Day, t.Hour, t.Minute, 1, 1);
                    value = ds.Tables[0].Rows[0]["Value"];
                }
                if (value == null || value == DBNull.Value) return none;
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return none;
            }
        }

        /// <summary>Loads a list command and gives its row count (0 for any other command).</summary>
        public static uint getMultiCellDataRowCount(ConnectionStringList dsn, ArrayList memberArr, string buf)
        {
            CellCommand cmd = parseCellCommand(memberArr, buf);
            if (cmd == null || cmd.dataType != dataTypeList) return 0;
            loadMultiTable(cmd, buf);
            return (uint)multiTable.Rows.Count;
        }

        public static int getMultiCellDataColumnCount()
        {
            return multiColumnCount;
        }

        /// <summary>Writes val to table.column of a DSN command's row at the report time.</summary>
        public static bool setCellDataValue(ConnectionStringList dsn, ArrayList memberArr, string val, string data, string val2)
        {
            CellCommand cmd = parseCellCommand(memberArr, data);
            if (cmd == null || cmd.dataType != dataTypeDsn) return false;
            string table, column, where;
            object[] args = getDsnWhere(cmd, reportConfig.dt.AddHours(cmd.offset), out table, out column, out where);
            if (args == null) return false;
            double number;
            object[] values = new object[args.Length + 1];
            values[0] = double.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : val;
            args.CopyTo(values, 1);
            try
            {
                object n = runDsnCommand(dsn, cmd.member.dsnName,
                    delegate(CommonDbConnection conn) { return conn.ExecuteNonQuery("UPDATE " + table + " SET " + column + " = ?" + where, values); });
                return n != null && (int)n > 0;
            }
            catch
            {
                return false;
            }
        }

        private static DateTime getSnapshotTime()
        {
            ReportExecutionContext run = ReportExecutionCoordinator.Current;
            return (run != null) ? run.SnapshotTime : DateTime.Now;
        }

        private static int getMinListCount()
        {
            int count = (int)(reportConfig.minListEndDt - reportConfig.minListStartDt).TotalMinutes + 1;
            return (count < 0) ? 0 : count;
        }

        private static void loadMultiTable(CellCommand cmd, string buf)
        {
            DateTime s = reportConfig.minListStartDt.AddHours(cmd.offset);
            DataSet ds = ReportExecutionDataAccess.GetDataAi(new DataGate(), cmd.target, EnumDataType.Average, EnumDataTime.Minute,
                s.Year, s.Month, s.Day, s.Hour, s.Minute, getMinListCount(), 1);
            multiTable = ds.Tables[0];
            multiCommand = buf;
            multiColumnCount = 2;
        }

        /// <summary>
        /// Splits the target into table and column and gives the WHERE clause on the member's date
        /// column (and millisecond column, 0) with its parameter values, or null without a column.
        /// </summary>
        private static object[] getDsnWhere(CellCommand cmd, DateTime t, out string table, out string column, out string where)
        {
            int dot = cmd.target.LastIndexOf('.');
            table = (dot > 0) ? cmd.target.Substring(0, dot) : "";
            column = (dot > 0) ? cmd.target.Substring(dot + 1) : "";
            where = " WHERE " + cmd.member.sDateColumnName + " = ?";
            if (table.Length == 0 || column.Length == 0 || String.IsNullOrEmpty(cmd.member.sDateColumnName)) return null;
            object time = t;
            if (cmd.member.nTimeFormat == 1) time = t.ToString("yyyy-MM-dd HH:mm:ss");
            if (String.IsNullOrEmpty(cmd.member.sMilliSecondColumnName)) return new object[] { time };
            where += " AND " + cmd.member.sMilliSecondColumnName + " = ?";
            return new object[] { time, 0 };
        }

        /// <summary>Runs work on the run's connection for the DSN, or on one opened for this call outside a run.</summary>
        private static object runDsnCommand(ConnectionStringList dsn, string dsnName, Func<CommonDbConnection, object> work)
        {
            ConnectionString cs = dsn.Find(dsnName);
            if (cs == null) return null;
            ReportExecutionContext run = ReportExecutionCoordinator.Current;
            if (run != null)
            {
                CommonDbConnection conn = ((ReportDbExecutionContext)run.DbContext).GetConnection(cs);
                return (conn == null) ? null : work(conn);
            }
            using (CommonDbConnection conn = new CommonDbConnection(cs.dbConnectionType, cs.dsn, cs.bAddCommitAfterCommand))
            {
                conn.Open();
                return work(conn);
            }
        }

        private static int getDataTypeIndex(memberConfigStruct member)
        {
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i].sDataTitle == member.sDataTitle) return i;
            }
            return -1;
        }
    }
}
