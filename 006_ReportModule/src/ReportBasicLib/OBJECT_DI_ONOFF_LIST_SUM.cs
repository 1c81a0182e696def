using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// On/off time or duration: tag, time, nState (the state summed, 1 on, 0 off).
	/// </summary>
	public class OBJECT_DI_ONOFF_LIST_SUM : OBJECT_PUBLIC
	{
		public string tag = "";
		public OBJECT_TIME time = new OBJECT_TIME();
		public int nState = 1;

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			time.Read(cb);
			nState = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			time.Write(sb);
			Add(sb, nState);
		}
	}
}
