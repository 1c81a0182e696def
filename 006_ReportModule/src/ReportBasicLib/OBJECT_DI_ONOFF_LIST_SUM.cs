using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// On/off time or duration: tag, time, nState (the state summed, 1 on, 0 off).
	/// </summary>
	public class OBJECT_DI_ONOFF_LIST_SUM : OBJECT_TAG_TIME
	{
		public int nState = 1;

		public override void Read(CommaBlockString cb)
		{
			base.Read(cb);
			nState = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			base.Write(sb);
			Add(sb, nState);
		}
	}
}
