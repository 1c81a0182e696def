using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The time a command reads: nTimeType the unit (0 minute, 1 hour, 2 day, 3 month); the data
	/// runs from nFrom units before the report time to nTo units before it.
	/// </summary>
	public class OBJECT_TIME
	{
		public int nTimeType = 1;
		public int nFrom;
		public int nTo;

		public void Read(CommaBlockString cb)
		{
			nTimeType = OBJECT_PUBLIC.ReadInt(cb);
			nFrom = OBJECT_PUBLIC.ReadInt(cb);
			nTo = OBJECT_PUBLIC.ReadInt(cb);
		}

		public void Write(StringBuilder sb)
		{
			OBJECT_PUBLIC.Add(sb, nTimeType);
			OBJECT_PUBLIC.Add(sb, nFrom);
			OBJECT_PUBLIC.Add(sb, nTo);
		}
	}
}
