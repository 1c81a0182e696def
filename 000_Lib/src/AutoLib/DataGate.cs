/*
 * Both public methods build a start time from their year-to-minute arguments, with zero seconds,
 * and pass it to GetData with the AI or DI folder. GetData lays out dataCount period starts, then
 * reads the tag's history file once and offers each parsed line to every period. Last, it turns
 * the per-period sums, counts and latest values into the table rows. The file's lines need not be
 * in time order.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using AutoLibLocal;

namespace AutoLib
{
	/// <summary>
	/// Reads the AI/DI history of the work project: History\AI\&lt;tag&gt;.txt and
	/// History\DI\&lt;tag&gt;.txt, one "yyyy-MM-dd HH:mm:ss,value" a line. A query gives table
	/// "Data" with dataCount rows (Time, Value): period i starts at the given time plus
	/// i * dataGap periods and is folded by dataType; a period without a value holds DBNull.
	/// </summary>
	public class DataGate
	{
		public DataSet GetDataAi(string tag, EnumDataType dataType, EnumDataTime dataTime,
			int year, int month, int day, int hour, int minute, int dataCount, int dataGap)
		{
			return GetData("AI", tag, dataType, dataTime, new DateTime(year, month, day, hour, minute, 0), dataCount, dataGap);
		}

		public DataSet GetDataDi(string tag, EnumDataType dataType, EnumDataTime dataTime,
			int year, int month, int day, int hour, int minute, int dataCount, int dataGap)
		{
			return GetData("DI", tag, dataType, dataTime, new DateTime(year, month, day, hour, minute, 0), dataCount, dataGap);
		}

		DataSet GetData(string kind, string tag, EnumDataType dataType, EnumDataTime dataTime,
			DateTime start, int dataCount, int dataGap)
		{
			// Any dataTime other than Hour gives one-minute periods.
			TimeSpan period = (dataTime == EnumDataTime.Hour) ? TimeSpan.FromHours(1) : TimeSpan.FromMinutes(1);
			DateTime[] t = new DateTime[dataCount];
			double[] sum = new double[dataCount];
			int[] count = new int[dataCount];
			double[] last = new double[dataCount];
			DateTime[] lastTime = new DateTime[dataCount];
			for (int i = 0; i < dataCount; i++)
			{
				// Example: Hour periods, dataGap 2 and start 08:00 give starts 08:00, 10:00 and
				// 12:00, each one hour long. A value from 09:00 to 10:00 falls in no period's
				// average.
				t[i] = start.AddTicks(period.Ticks * dataGap * i);
				lastTime[i] = DateTime.MinValue;
			}

			string file = TotalConfig.sDirWorkProject + "\\History\\" + kind + "\\" + tag + ".txt";
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					int comma = line.IndexOf(',');
					DateTime time;
					double value;
					if (comma < 0) continue;
					if (!DateTime.TryParseExact(line.Substring(0, comma).Trim(), "yyyy-MM-dd HH:mm:ss",
						CultureInfo.InvariantCulture, DateTimeStyles.None, out time)) continue;
					if (!double.TryParse(line.Substring(comma + 1).Trim(), NumberStyles.Float,
						CultureInfo.InvariantCulture, out value)) continue;
					for (int i = 0; i < dataCount; i++)
					{
						DateTime end = t[i] + period;
						if (time >= end) continue;
						if (time >= t[i]) { sum[i] += value; count[i]++; }
						// Last takes any value before the period ends, even one from before its
						// start. A period with no value of its own carries the latest earlier one,
						// and on equal times the later line wins.
						if (time >= lastTime[i]) { last[i] = value; lastTime[i] = time; }
					}
				}
			}

			DataTable table = new DataTable("Data");
			table.Columns.Add("Time", typeof(DateTime));
			table.Columns.Add("Value", typeof(double));
			for (int i = 0; i < dataCount; i++)
			{
				object v = DBNull.Value;
				if (dataType == EnumDataType.Average && count[i] > 0) v = sum[i] / count[i];
				// DateTime.MinValue in lastTime marks a period that no line reached.
				if (dataType == EnumDataType.Last && lastTime[i] != DateTime.MinValue) v = last[i];
				table.Rows.Add(t[i], v);
			}
			DataSet ds = new DataSet();
			ds.Tables.Add(table);
			return ds;
		}
	}
}
