/*
 * A serializable record, hidden from COM, for one configured data member: names, title, type text,
 * DSN, missing-data text, and date-column and time-format settings.
 */
using System;
using System.Runtime.InteropServices;

namespace ExcelReportData
{
    [Serializable]
    [ComVisible(false)]
    public class memberConfigStruct
    {
        public string dataName;
        public string sDataTitle;
        public int ex;
        public string sMainDataTypeBuf;
        public string dsnName;
        public string noneDataString;

		// 통합테이블 관련 항목
		public string sDateColumnName;
		public string sMilliSecondColumnName;
		public int nTimeFormat;
    }
}
