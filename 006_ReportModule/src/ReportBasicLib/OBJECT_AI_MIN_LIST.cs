using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// AI values every nMinute minutes, nCount rows: tag, nMinute, nCount.
	/// </summary>
	public class OBJECT_AI_MIN_LIST : OBJECT_MIN_LIST
	{
		public string tag = "";

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			base.Read(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			base.Write(sb);
		}
	}
}
