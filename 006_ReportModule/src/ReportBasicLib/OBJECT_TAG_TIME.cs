using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The common part of the tag commands over a time: tag, time.
	/// </summary>
	public class OBJECT_TAG_TIME : OBJECT_TAG
	{
		public OBJECT_TIME time = new OBJECT_TIME();

		public override void Read(CommaBlockString cb)
		{
			base.Read(cb);
			time.Read(cb);
		}

		public override void Write(StringBuilder sb)
		{
			base.Write(sb);
			time.Write(sb);
		}
	}
}
