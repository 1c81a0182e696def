using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// AI values every nMinute minutes, nCount rows: tag, nMinute, nCount.
	/// </summary>
	public class OBJECT_AI_MIN_LIST : OBJECT_PUBLIC
	{
		public string tag = "";
		public int nMinute = 1;
		public int nCount = 60;

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			nMinute = ReadInt(cb);
			nCount = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			Add(sb, nMinute);
			Add(sb, nCount);
		}
	}
}
