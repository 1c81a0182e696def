using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// Alarm list: tag, time, nAlarmType (0 all, 1 raised, 2 cleared).
	/// </summary>
	public class OBJECT_ALARM : OBJECT_TAG_TIME
	{
		public int nAlarmType;

		public override void Read(CommaBlockString cb)
		{
			base.Read(cb);
			nAlarmType = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			base.Write(sb);
			Add(sb, nAlarmType);
		}
	}
}
