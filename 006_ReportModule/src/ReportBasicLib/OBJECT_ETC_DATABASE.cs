using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// A database value: sDsn (ODBC data source), sQuery (quoted).
	/// </summary>
	public class OBJECT_ETC_DATABASE : OBJECT_PUBLIC
	{
		public string sDsn = "";
		public string sQuery = "";

		public override void Read(CommaBlockString cb)
		{
			sDsn = ReadString(cb);
			sQuery = ReadQuoted(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, sDsn);
			AddQuoted(sb, sQuery);
		}
	}
}
