using System;
using System.Collections;
using System.IO;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// The report engine's shared state: the settings of the current job (reportConfig), the
	/// data-type table and the member list store. The cell command evaluation is in
	/// BasicRptTool.Data.cs.
	/// </summary>
	public static partial class BasicRptTool
	{
		/// <summary>The length of cStartCode; the start code and the separator both index it.</summary>
		public const int nSeperateCharCount = 15;

		public static reportConfigStruct reportConfig = new reportConfigStruct();

		/// <summary>The data types, in the order of the type-setting combo; the first dataTypeMaxCount need a DSN.</summary>
		public static dataTypeStruct[] data;

		/// <summary>1 while a save change is in progress; the change* conversions then leave the text alone.</summary>
		public static int cSaveChange = 0;

		/// <summary>The members and codes of the work project, written with the SOAP formatter.</summary>
		static string ConfigFileName()
		{
			return Path.Combine(Path.Combine(reportConfig.path, "Config"), "ExcelReport.cfg");
		}

		public static void excelReportDataInitValiableSetting()
		{
			reportConfig.cStartCode = new char[nSeperateCharCount] { '!', '#', '$', '%', '@', '&', '*', '^', '~', ';', ':', '|', '?', '+', '=' };
			reportConfig.code.nCommandStartDataCode = 4;
			reportConfig.code.nCommandSeperateCode = 10;
			reportConfig.code.bAutoConnectionMode = true;
			reportConfig.path = TotalConfig.sDirWorkProject;
			reportConfig.filename = "";
			reportConfig.sheetName = "";
			DateTime now = DateTime.Now;
			reportConfig.dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
			reportConfig.minListStartDt = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
			reportConfig.minListEndDt = reportConfig.minListStartDt.AddHours(1);
			reportConfig.bPrintFileExist = false;
			reportConfig.bExcelProgramClose = false;
			reportConfig.bAutoSaveExist = false;
			reportConfig.bOpenFileExist = false;
			cSaveChange = 0;

			string[] titles = { "DSN", "AI", "DI", "LIST" };
			string[] names = { "DB (DSN)", "AI history", "DI history", "Minute list" };
			data = new dataTypeStruct[titles.Length];
			for (int i = 0; i < titles.Length; i++)
			{
				data[i] = new dataTypeStruct();
				data[i].sDataTitle = titles[i];
				data[i].sMainDataTypeBuf = names[i];
				data[i].dataTypeMaxCount = 1;
			}
		}

		public static void loadExcelReportConfigData(ArrayList memberArr)
		{
			string fileName = ConfigFileName();
			if (File.Exists(fileName) == false) return;

			Stream st = File.OpenRead(fileName);
			System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new
				System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
			try
			{
				excelReportConfigFile saved = (excelReportConfigFile)formatter.Deserialize(st);
				reportConfig.code = saved.code;
				reportConfig.minListStartDt = new DateTime(saved.minListStartTicks);
				reportConfig.minListEndDt = new DateTime(saved.minListEndTicks);
				memberArr.Clear();
				memberArr.AddRange(saved.memberArr);
			}
			catch
			{
			}
			st.Close();
		}

		public static void saveExcelReportConfigData(ArrayList memberArr)
		{
			string fileName = ConfigFileName();
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));

			excelReportConfigFile saved = new excelReportConfigFile();
			saved.code = reportConfig.code;
			saved.minListStartTicks = reportConfig.minListStartDt.Ticks;
			saved.minListEndTicks = reportConfig.minListEndDt.Ticks;
			saved.memberArr = memberArr;

			Stream st = File.Create(fileName);
			System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new
				System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
			formatter.Serialize(st, saved);
			st.Close();
		}

		/// <summary>Adds the members every report can use (AI, DI, MIN) unless one of that name exists.</summary>
		public static void CheckAndAddDefaultMemberArrayData(ArrayList memberArr)
		{
			string[] names = { "AI", "DI", "MIN" };
			for (int i = 0; i < names.Length; i++)
			{
				bool found = false;
				foreach (memberConfigStruct member in memberArr)
				{
					if (member.dataName == names[i]) found = true;
				}
				if (found) continue;
				memberConfigStruct newMember = new memberConfigStruct();
				newMember.dataName = names[i];
				newMember.sDataTitle = data[i + 1].sDataTitle;
				newMember.sMainDataTypeBuf = data[i + 1].sMainDataTypeBuf;
				newMember.dsnName = "";
				newMember.noneDataString = "";
				memberArr.Add(newMember);
			}
		}

		/// <summary>Keeps the min-list range inside the settings dialog's year limit and in order.</summary>
		public static void checkAndReadMinListTime()
		{
			DateTime now = DateTime.Now;
			if (reportConfig.minListStartDt.Year > 2100 || reportConfig.minListEndDt.Year > 2100)
			{
				reportConfig.minListStartDt = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
				reportConfig.minListEndDt = reportConfig.minListStartDt.AddHours(1);
			}
			if (reportConfig.minListEndDt < reportConfig.minListStartDt)
				reportConfig.minListEndDt = reportConfig.minListStartDt;
		}

		public static bool DataTypeIsDsnFieldNeed(string sDataTitle)
		{
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i].sDataTitle == sDataTitle) return i < data[i].dataTypeMaxCount;
			}
			return false;
		}
	}
}
