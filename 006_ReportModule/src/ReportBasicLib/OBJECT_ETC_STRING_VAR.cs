/*
 * Holds one field, var, which is written after the command and trimmed when read.
 */
using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// A string variable: var.
	/// </summary>
	public class OBJECT_ETC_STRING_VAR : OBJECT_PUBLIC
	{
		public string var = "";

		public override void Read(CommaBlockString cb)
		{
			var = ReadString(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, var);
		}
	}
}
