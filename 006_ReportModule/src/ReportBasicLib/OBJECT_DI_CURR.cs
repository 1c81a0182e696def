using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// DI current value: tag.
	/// </summary>
	public class OBJECT_DI_CURR : OBJECT_PUBLIC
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
