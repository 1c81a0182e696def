using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The value at one moment of the period: tag, time, nMoment (second, minute, hour or day by the time unit).
	/// </summary>
	public class OBJECT_MOMENT_DATA : OBJECT_TAG_TIME
	{
		public int nMoment;

		public override void Read(CommaBlockString cb)
		{
			base.Read(cb);
			nMoment = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			base.Write(sb);
			Add(sb, nMoment);
		}
	}
}
