/*
 * Tests for the auto-save path rules. ExcelReportSavePathResolver.Build expands pattern tokens
 * into a path under the root and reports each kind of path error, and Resolve adds the
 * existing-file rule on top. ExcelReportSavePolicyStore round-trips a policy through a setting
 * backend and falls back to the default. ExcelReportSaveReservation holds a lock on the target
 * folder. The Custom helper builds every policy under test, and the fixed report and save times
 * make the expected file names exact.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ExcelReportData;
using Xunit;

namespace Tests
{
	public class ExcelReportSaveTests
	{
		/// <summary>
		/// Keeps settings in memory so Save and Load can be checked alone; Read returns null for an
		/// absent item, and Write stores value.ToString(), so value must not be null.
		/// </summary>
		class MemoryBackend : IExcelReportSettingBackend
		{
			public Dictionary<string, string> values = new Dictionary<string, string>();
			public string Read(string item) { string v; return values.TryGetValue(item, out v) ? v : null; }
			public void Write(string item, object value) { values[item] = value.ToString(); }
		}

		/// <summary>
		/// The report hour and the later save time differ, so tokens drawn from each show up
		/// separately in an expanded name.
		/// </summary>
		static readonly DateTime report = new DateTime(2024, 5, 7, 13, 0, 0);
		static readonly DateTime save = new DateTime(2024, 5, 7, 14, 2, 3);

		static ExcelReportSavePolicy Custom(string root, string folder, string file, ExistingFilePolicy existing)
		{
			ExcelReportSavePolicy p = new ExcelReportSavePolicy();
			p.Preset = ExcelReportSavePreset.Custom;
			p.RootDirectory = root;
			p.FolderPattern = folder;
			p.FileNamePattern = file;
			p.ExistingFilePolicy = existing;
			return p;
		}

		/// <summary>
		/// Every error case goes through Build with Overwrite, asserts a failure with a non-null
		/// Detail, and hands back only the error code for comparison.
		/// </summary>
		static ExcelReportSavePathError Error(string root, string folder, string file, string book)
		{
			ExcelReportSavePathResult r = ExcelReportSavePathResolver.Build(Custom(root, folder, file, ExistingFilePolicy.Overwrite), book, report, save);
			Assert.False(r.Success);
			Assert.NotNull(r.Detail);
			return r.Error;
		}

		[Fact]
		public void BuildExpandsTokensAndReportsEachPathError()
		{
			string root = Path.Combine(Path.GetTempPath(), "rpt");
			// The root ends in a slash and the folder pattern uses backslashes; both are expected
			// to come out as plain separators.
			ExcelReportSavePathResult ok = ExcelReportSavePathResolver.Build(
				Custom(root + "/", "{ReportDate:yyyy}\\{ReportDate:MM}", "{Name}_{ReportDate:yyyyMMdd_HH}_{SaveTime:HHmmss}{Ext}", ExistingFilePolicy.Overwrite),
				"C:\\Books\\Daily.xlsx", report, save);
			Assert.True(ok.Success);
			// Traced: report 2024-05-07 13:00 gives folders 2024 and 05 and the part 20240507_13,
			// save 14:02:03 gives 140203, and the book C:\Books\Daily.xlsx gives Name Daily and
			// Ext .xlsx.
			Assert.Equal(Path.Combine(root, "2024", "05", "Daily_20240507_13_140203.xlsx"), ok.Path);

			Assert.Equal(ExcelReportSavePathError.InvalidRoot, Error("relative\\dir", "", "{Name}{Ext}", "a.xlsx"));
			Assert.Equal(ExcelReportSavePathError.InvalidPattern, Error(root, "{Unknown}", "{Name}{Ext}", "a.xlsx"));
			// The format yyyy/MM puts a slash into a file name, which counts as a bad pattern
			// rather than as a subfolder.
			Assert.Equal(ExcelReportSavePathError.InvalidPattern, Error(root, "", "{ReportDate:yyyy/MM}{Ext}", "a.xlsx"));
			Assert.Equal(ExcelReportSavePathError.InvalidPattern, Error(root, "{ReportDate", "{Name}{Ext}", "a.xlsx"));
			// A file name of a single space is treated as empty even though the folder pattern is
			// valid.
			Assert.Equal(ExcelReportSavePathError.EmptyFileName, Error(root, "x", " ", "a.xlsx"));
			Assert.Equal(ExcelReportSavePathError.ReservedName, Error(root, "", "con{Ext}", "a.xlsx"));
			// A parent step and an absolute folder on another drive are both refused as leaving
			// the root.
			Assert.Equal(ExcelReportSavePathError.RootEscape, Error(root, "..\\up", "{Name}{Ext}", "a.xlsx"));
			Assert.Equal(ExcelReportSavePathError.RootEscape, Error(root, "D:\\x", "{Name}{Ext}", "a.xlsx"));
			Assert.Equal(ExcelReportSavePathError.ExtensionChanged, Error(root, "", "{Name}.xls", "a.xlsx"));
			// A folder name of 220 characters on top of the temp root is expected to pass the path
			// length limit.
			Assert.Equal(ExcelReportSavePathError.PathTooLong, Error(root, new string('f', 220), "{Name}{Ext}", "a.xlsx"));

			// Validate checks a policy without a book or times: the default passes, and a null
			// root does not.
			Assert.True(ExcelReportSavePathResolver.Validate(ExcelReportSavePolicy.CreateDefault()).Success);
			Assert.Equal(ExcelReportSavePathError.InvalidRoot, ExcelReportSavePathResolver.Validate(Custom(null, "", "{Name}{Ext}", ExistingFilePolicy.Overwrite)).Error);
		}

		[Fact]
		public void ResolveAppliesTheExistingFileRule()
		{
			string root = TestProject.Create();
			// An empty a.xlsx already exists, so each ExistingFilePolicy branch below meets an
			// existing target.
			File.WriteAllText(Path.Combine(root, "a.xlsx"), "");
			Assert.Equal(Path.Combine(root, "a.xlsx"), ExcelReportSavePathResolver.Resolve(Custom(root, "", "{Name}{Ext}", ExistingFilePolicy.Overwrite), "a.xlsx", report, save).Path);
			ExcelReportSavePathResult keep = ExcelReportSavePathResolver.Resolve(Custom(root, "", "{Name}{Ext}", ExistingFilePolicy.KeepExisting), "a.xlsx", report, save);
			Assert.Equal(ExcelReportSavePathError.TargetExists, keep.Error);
			// AddNumber appends _1 before the extension when the plain name is taken.
			Assert.Equal(Path.Combine(root, "a_1.xlsx"), ExcelReportSavePathResolver.Resolve(Custom(root, "", "{Name}{Ext}", ExistingFilePolicy.AddNumber), "a.xlsx", report, save).Path);
		}

		[Fact]
		public void LoadFallsBackToTheDefaultWithAWarning()
		{
			MemoryBackend backend = new MemoryBackend();
			string warning;
			// With nothing stored, Load returns the default policy and no warning, so an empty
			// backend is not an error.
			ExcelReportSavePolicy policy = ExcelReportSavePolicyStore.Load(backend, out warning);
			Assert.Null(warning);
			Assert.Equal(ExcelReportSavePolicy.CreateDefault().RootDirectory, policy.RootDirectory);

			string root = TestProject.Create();
			ExcelReportSavePolicyStore.Save(backend, Custom(root, "{ReportDate:yyyy}", "{Name}{Ext}", ExistingFilePolicy.KeepExisting));
			policy = ExcelReportSavePolicyStore.Load(backend, out warning);
			Assert.Null(warning);
			Assert.Equal(root, policy.RootDirectory);
			Assert.Equal(ExcelReportSavePreset.Custom, policy.Preset);
			Assert.Equal(ExistingFilePolicy.KeepExisting, policy.ExistingFilePolicy);
			string folder, file;
			policy.GetEffectivePatterns(out folder, out file);
			Assert.Equal("{ReportDate:yyyy}", folder);

			// Each case saves a valid policy and then breaks one stored item: RootDirectory is
			// removed, or SchemaVersion or ExistingFilePolicy is overwritten. Every case must give
			// a warning and the Standard default, never a partly read policy.
			foreach (KeyValuePair<string, string> bad in new[] {
				new KeyValuePair<string, string>("RootDirectory", null),
				new KeyValuePair<string, string>("SchemaVersion", "2"),
				new KeyValuePair<string, string>("ExistingFilePolicy", "7") })
			{
				MemoryBackend broken = new MemoryBackend();
				ExcelReportSavePolicyStore.Save(broken, Custom(root, "", "{Name}{Ext}", ExistingFilePolicy.KeepExisting));
				// A null Value marks the item for removal instead of for overwriting.
				if (bad.Value == null) broken.values.Remove(bad.Key); else broken.values[bad.Key] = bad.Value;
				policy = ExcelReportSavePolicyStore.Load(broken, out warning);
				Assert.NotNull(warning);
				Assert.Equal(ExcelReportSavePreset.Standard, policy.Preset);
				Assert.NotEqual(root, policy.RootDirectory);
			}
		}

		[Fact]
		public void ReservationLocksTheFolderAndKeepsAnExistingTarget()
		{
			string root = TestProject.Create();
			ExcelReportSavePolicy policy = Custom(root, "out", "{Name}{Ext}", ExistingFilePolicy.KeepExisting);
			// While first is held, the test checks that the folder lock covers other file names
			// and other processes.
			using (ExcelReportSaveReservation first = ExcelReportSaveReservation.Acquire(policy, "a.xlsx", report, save))
			{
				Assert.Equal(Path.Combine(root, "out", "a.xlsx"), first.Path);
				// The host in another process, saving into the same folder of its own policy.
				ExcelReportSavePolicy standard = ExcelReportSavePolicy.CreateDefault();
				// Roots the default policy at home/ExcelReport, where the host launched below with
				// that home saves, and uses the current hour as report time, so this reservation
				// covers the folder the host would use.
				standard.RootDirectory = Path.Combine(root, "home", "ExcelReport");
				DateTime hour = DateTime.Today.AddHours(DateTime.Now.Hour);
				using (ExcelReportSaveReservation held = ExcelReportSaveReservation.Acquire(standard, "a.xlsx", hour, save))
				{
					string output;
					// While that reservation is held, the host's autosave is expected to exit with
					// a non-zero code and print nothing.
					Assert.NotEqual(0, ExcelReportSettingsTests.Host(Path.Combine(root, "home"), out output, "-p", root, "autosave", "b.xlsx"));
					Assert.Equal("", output);
				}
				// Asking again for the same folder under the same policy, even for b.xlsx, throws
				// IOException while first is still held.
				Assert.Throws<IOException>(() => ExcelReportSaveReservation.Acquire(policy, "b.xlsx", report, save));
			}
			File.WriteAllText(Path.Combine(root, "out", "a.xlsx"), "");
			// With the lock released and out/a.xlsx present, KeepExisting gives a reservation with
			// an empty Path instead of throwing.
			using (ExcelReportSaveReservation again = ExcelReportSaveReservation.Acquire(policy, "a.xlsx", report, save))
				Assert.Equal("", again.Path);
		}
	}
}
