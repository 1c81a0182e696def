using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// The common part of the cell commands: a cell text "=COMMAND,field,field,..." holds the
	/// command and then the fields of its object kind in a fixed order (Read/Write).
	/// </summary>
	public class OBJECT_PUBLIC
	{
		public EnumCommand command = EnumCommand.NONE;

		public virtual void Read(CommaBlockString cb)
		{
		}

		public virtual void Write(StringBuilder sb)
		{
		}

		public static int ReadInt(CommaBlockString cb)
		{
			int value = 0;
			cb.GetInt(ref value);
			return value;
		}

		public static string ReadString(CommaBlockString cb)
		{
			string value = "";
			cb.GetString(ref value);
			return value.Trim();
		}

		/// <summary>A field that may hold commas is kept in double quotes ("" inside).</summary>
		public static string ReadQuoted(CommaBlockString cb)
		{
			string value = ReadString(cb);
			if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
				value = value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
			return value;
		}

		public static void Add(StringBuilder sb, object value)
		{
			sb.Append(',').Append(value);
		}

		public static void AddQuoted(StringBuilder sb, string value)
		{
			sb.Append(",\"").Append(value.Replace("\"", "\"\"")).Append('"');
		}
	}
}
