using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The common part of the tag commands: tag.
	/// </summary>
	public class OBJECT_TAG : OBJECT_PUBLIC
	{
		public string tag = "";

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
		}
	}
}
