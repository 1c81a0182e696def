using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace NetTools
{
	/// <summary>
	/// Small helpers shared by every part: the UI language, deep copies, swaps and line reading.
	/// </summary>
	public static class Tools
	{
		static string Lang()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public static bool IsLangKorean() { return Lang() == "ko"; }
		public static bool IsLangJapanese() { return Lang() == "ja"; }
		public static bool IsLangChinese() { return Lang() == "zh"; }
		public static bool IsLangVietnamese() { return Lang() == "vi"; }
		public static bool IsLangRussian() { return Lang() == "ru"; }

		/// <summary>A deep copy through binary serialization; the copy keeps the runtime type.</summary>
		public static object CopyObject(object obj)
		{
			if (obj == null) return null;
			using (MemoryStream ms = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(ms, obj);
				ms.Position = 0;
				return formatter.Deserialize(ms);
			}
		}

		public static void Temp<T>(ref T a, ref T b)
		{
			T t = a;
			a = b;
			b = t;
		}

		/// <summary>
		/// Reads one line (up to LF, CR dropped) from the stream in the default encoding.
		/// Returns false at the end of the stream when nothing was read.
		/// </summary>
		public static bool TextGetOneLine(Stream stm, ref string line)
		{
			MemoryStream buf = new MemoryStream();
			int b;
			bool any = false;
			while ((b = stm.ReadByte()) >= 0)
			{
				any = true;
				if (b == '\n') break;
				if (b != '\r') buf.WriteByte((byte)b);
			}
			if (any == false) return false;
			line = Encoding.Default.GetString(buf.ToArray());
			return true;
		}
	}
}
