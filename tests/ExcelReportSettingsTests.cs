using System;
using System.IO;
using System.Windows.Forms;
using ExcelReportData;
using Xunit;
using static Tests.TestForms;

namespace Tests
{
	public class ExcelReportSettingsTests
	{
		static void Ok(Form form)
		{
			((IButtonControl)form.AcceptButton).PerformClick();
		}

		[Fact]
		public void JobFilesArePickedUpLowestFirstAndDeleted()
		{
			string project = TestProject.Create();
			string dir = Path.DirectorySeparatorChar == '/' ? "/ExcelReportTemp" : "C:\\ExcelReportTemp";
			Directory.CreateDirectory(dir);
			foreach (string old in Directory.GetFiles(dir, "AutoPrn*.TXT")) File.Delete(old);
			File.WriteAllText(Path.Combine(dir, "AutoPrn0005.TXT"), "b.xlsx,S2\r\n");
			File.WriteAllText(Path.Combine(dir, "AutoPrn0002.TXT"), "a.xlsx,Sheet1,1,1,2024,2,30,25,1\r\n");
			ConnectRoot root = new ConnectRoot();

			Assert.True(root.isExcelReportOpenFileExist());
			Assert.Equal(project + "\\ExcelReport\\a.xlsx", root.readCurrentReportFileName());
			Assert.Equal("Sheet1", root.readCurrentReportSheetName());
			Assert.True(root.isExcelReportAutoPrintExist());
			Assert.False(root.isExcelReportAutoPrintExist());
			Assert.True(root.isExcelReportAutoSaveExist());
			Assert.Equal("2024-02-01 00:00:00", root.GetSelectedDateTime());
			Assert.False(File.Exists(Path.Combine(dir, "AutoPrn0002.TXT")));

			Assert.True(root.isExcelReportOpenFileExist());
			Assert.Equal("S2", root.readCurrentReportSheetName());
			Assert.False(root.isExcelReportAutoPrintExist());
			Assert.False(root.isExcelReportAutoSaveExist());
			Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd HH:00:00"), root.GetSelectedDateTime());

			// A job without a file name is consumed but opens nothing (not the previous file).
			File.WriteAllText(Path.Combine(dir, "AutoPrn0001.TXT"), "\r\n");
			Assert.False(root.isExcelReportOpenFileExist());
			Assert.False(File.Exists(Path.Combine(dir, "AutoPrn0001.TXT")));
			Assert.False(root.isExcelReportOpenFileExist());
		}

		[Fact]
		public void SettingsDialogSavesCodesRangeMembersAndPolicy()
		{
			string project = TestProject.Create();
			ConnectRoot root = new ConnectRoot();
			Assert.Equal("AI", ((memberConfigStruct)root.memberArr[0]).dataName);
			WhenShown<ExcelReportConfig>(dlg =>
			{
				dlg.comboBox_Start_Data.SelectedIndex = 2;
				dlg.comboBox_Command_Type.SelectedIndex = 11;
				dlg.numericUpDown_sHour.Value = 5;
				ExcelReportSavePolicy policy = dlg.GetAutoSavePolicy();
				policy.RootDirectory = project;
				dlg.SetAutoSavePolicy(policy);
				memberConfigStruct member = new memberConfigStruct();
				member.dataName = "DB";
				member.sDataTitle = "DSN";
				member.dsnName = "MonitorTest";
				dlg.memberArr.Add(member);
				Ok(dlg);
			});
			Assert.Equal(1, root.loadConfigBox());

			ConnectRoot again = new ConnectRoot();
			Assert.Equal('$', BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode]);
			Assert.Equal('|', BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandSeperateCode]);
			Assert.Equal(5, BasicRptTool.reportConfig.minListStartDt.Hour);
			Assert.Equal(4, again.memberArr.Count);
			Assert.Equal("MonitorTest", ((memberConfigStruct)again.memberArr[3]).dsnName);
			Assert.True(BasicRptTool.DataTypeIsDsnFieldNeed("DSN"));
			Assert.Equal(project, ExcelReportSavePolicyStore.Load().RootDirectory);
		}

		[Fact]
		public void ReportTimeDialogTellsWhetherTheTimeChanged()
		{
			TestProject.Create();
			ConnectRoot root = new ConnectRoot();
			root.SetDataTime(new DateTime(2024, 1, 31, 10, 0, 0));
			WhenShown<ReportingTimeDlg>(dlg => { dlg.numericUpDown_month.Value = 2; Ok(dlg); });
			Assert.True(root.loadTimeChangeBox());
			Assert.Equal("2024-02-29 10:00:00", root.GetSelectedDateTime());
			WhenShown<ReportingTimeDlg>(Ok);
			Assert.False(root.loadTimeChangeBox());
		}
	}
}
