using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace AutoLibLocal
{
	/// <summary>
	/// The report's diagnostic log: one text file a day (ExcelReport_yyyyMMdd.log) in a folder
	/// under the user's local application data. Writing never throws.
	/// </summary>
	public static class ReportDiagnosticLog
	{
		static readonly object sync = new object();

		/// <summary>The log folder, created when missing; null when it cannot be made.</summary>
		public static string LogDirectory
		{
			get
			{
				try
				{
					string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ExcelReport"), "Log");
					Directory.CreateDirectory(dir);
					return dir;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		public static void Write(string stage)
		{
			Append("INFO", stage, null, null);
		}

		public static void Write(string stage, string format, params object[] args)
		{
			Append("INFO", stage, format, args);
		}

		public static void WriteError(string stage, string format, params object[] args)
		{
			Append("ERROR", stage, format, args);
		}

		static void Append(string level, string stage, string format, object[] args)
		{
			try
			{
				string dir = LogDirectory;
				if (dir == null) return;
				DateTime now = DateTime.Now;
				string text = format == null ? "" : (args == null || args.Length == 0 ? format : String.Format(CultureInfo.InvariantCulture, format, args));
				string line = now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [" + level + "] " + stage
					+ (text.Length > 0 ? " " + text.Replace("\r", " ").Replace("\n", " ") : "") + Environment.NewLine;
				lock (sync)
				{
					File.AppendAllText(Path.Combine(dir, "ExcelReport_" + now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".log"), line, Encoding.UTF8);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
