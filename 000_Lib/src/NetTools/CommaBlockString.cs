using System;
using System.Text;

namespace NetTools
{
	/// <summary>
	/// Reads the comma separated fields of one line in turn. Fields are not trimmed; a field in
	/// double quotes keeps its quotes and may hold commas. A field read past the end of the line
	/// gives "" or 0.
	/// </summary>
	public class CommaBlockString
	{
		string text = "";
		int pos;
		bool eos = true;

		public void Set(string line)
		{
			text = line ?? "";
			pos = 0;
			eos = false;
		}

		public bool IsEOS()
		{
			return eos;
		}

		string Next()
		{
			if (eos) return "";
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			while (pos < text.Length)
			{
				char c = text[pos++];
				if (c == '"') quoted = !quoted;
				else if (c == ',' && quoted == false) return sb.ToString();
				sb.Append(c);
			}
			eos = true;
			return sb.ToString();
		}

		public bool GetString(ref string field)
		{
			bool had = !eos;
			field = Next();
			return had;
		}

		public bool GetInt(ref int value)
		{
			bool had = !eos;
			int v;
			value = int.TryParse(Next().Trim(), out v) ? v : 0;
			return had;
		}
	}
}
