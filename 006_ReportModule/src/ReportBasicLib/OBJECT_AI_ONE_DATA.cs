using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// One value over a time (average, minimum, maximum, ...): tag, time.
	/// </summary>
	public class OBJECT_AI_ONE_DATA : OBJECT_PUBLIC
	{
		public string tag = "";
		public OBJECT_TIME time = new OBJECT_TIME();

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			time.Read(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			time.Write(sb);
		}
	}
}
