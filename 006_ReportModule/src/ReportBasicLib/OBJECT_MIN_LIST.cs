using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The common part of the minute lists: one row every nMinute minutes, nCount rows.
	/// </summary>
	public class OBJECT_MIN_LIST : OBJECT_PUBLIC
	{
		public int nMinute = 1;
		public int nCount = 60;

		public override void Read(CommaBlockString cb)
		{
			nMinute = ReadInt(cb);
			nCount = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, nMinute);
			Add(sb, nCount);
		}
	}
}
