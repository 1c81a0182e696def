using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The value at one moment of the period: tag, time, nMoment (second, minute, hour or day by the time unit).
	/// </summary>
	public class OBJECT_MOMENT_DATA : OBJECT_PUBLIC
	{
		public string tag = "";
		public OBJECT_TIME time = new OBJECT_TIME();
		public int nMoment;

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			time.Read(cb);
			nMoment = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			time.Write(sb);
			Add(sb, nMoment);
		}
	}
}
