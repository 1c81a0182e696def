using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// A series over a time (trend, chart, ...): tag, time.
	/// </summary>
	public class OBJECT_AI_MULTI_DATA : OBJECT_PUBLIC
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
