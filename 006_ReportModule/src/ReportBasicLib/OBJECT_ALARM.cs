using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// Alarm list: tag, time, nAlarmType (0 all, 1 raised, 2 cleared).
	/// </summary>
	public class OBJECT_ALARM : OBJECT_PUBLIC
	{
		public string tag = "";
		public OBJECT_TIME time = new OBJECT_TIME();
		public int nAlarmType;

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			time.Read(cb);
			nAlarmType = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			time.Write(sb);
			Add(sb, nAlarmType);
		}
	}
}
