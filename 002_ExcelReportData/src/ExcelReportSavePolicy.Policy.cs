using System;

namespace ExcelReportData
{
    /// <summary>
    /// Where and under which name an auto-saved report goes: a root folder, a folder pattern
    /// and a file-name pattern below it (from the preset, or typed for Custom), and the rule
    /// for a file that already exists.
    /// </summary>
    public sealed class ExcelReportSavePolicy
    {
        public ExcelReportSavePreset Preset { get; set; }
        public string RootDirectory { get; set; }
        public string FolderPattern { get; set; }
        public string FileNamePattern { get; set; }
        public ExistingFilePolicy ExistingFilePolicy { get; set; }

        public ExcelReportSavePolicy()
        {
            FolderPattern = "";
            FileNamePattern = "";
        }

        /// <summary>The Standard preset under the user's documents (the home folder where there are none).</summary>
        public static ExcelReportSavePolicy CreateDefault()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (String.IsNullOrEmpty(documents))
                documents = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            ExcelReportSavePolicy policy = new ExcelReportSavePolicy();
            policy.Preset = ExcelReportSavePreset.Standard;
            policy.RootDirectory = System.IO.Path.Combine(documents, "ExcelReport");
            string folder, fileName;
            ExistingFilePolicy existing;
            TryGetPresetPatterns(policy.Preset, out folder, out fileName, out existing);
            policy.FolderPattern = folder;
            policy.FileNamePattern = fileName;
            policy.ExistingFilePolicy = existing;
            return policy;
        }

        public ExcelReportSavePolicy Clone()
        {
            return (ExcelReportSavePolicy)MemberwiseClone();
        }

        /// <summary>The preset's patterns, or the policy's own ones for Custom.</summary>
        public void GetEffectivePatterns(out string folderPattern, out string fileNamePattern)
        {
            ExistingFilePolicy existing;
            if (!TryGetPresetPatterns(Preset, out folderPattern, out fileNamePattern, out existing))
            {
                folderPattern = FolderPattern ?? "";
                fileNamePattern = FileNamePattern ?? "";
            }
        }

        /// <summary>The patterns and existing-file rule of a preset; false for Custom.</summary>
        public static bool TryGetPresetPatterns(ExcelReportSavePreset preset, out string folder, out string fileName, out ExistingFilePolicy existing)
        {
            switch (preset)
            {
                case ExcelReportSavePreset.Standard:
                    folder = "{ReportDate:yyyy}\\{ReportDate:MM}";
                    fileName = "{Name}_{ReportDate:yyyyMMdd_HH}{Ext}";
                    existing = ExistingFilePolicy.Overwrite;
                    return true;
                case ExcelReportSavePreset.DailyFolder:
                    folder = "{ReportDate:yyyy}\\{ReportDate:MM}\\{ReportDate:dd}";
                    fileName = "{Name}_{ReportDate:HH}{Ext}";
                    existing = ExistingFilePolicy.Overwrite;
                    return true;
                case ExcelReportSavePreset.SingleFolder:
                    folder = "";
                    fileName = "{Name}_{ReportDate:yyyyMMdd_HH}{Ext}";
                    existing = ExistingFilePolicy.KeepExisting;
                    return true;
                case ExcelReportSavePreset.SaveTimeHistory:
                    folder = "{ReportDate:yyyy}\\{ReportDate:MM}";
                    fileName = "{Name}_{ReportDate:yyyyMMdd_HH}_{SaveTime:HHmmss}{Ext}";
                    existing = ExistingFilePolicy.AddNumber;
                    return true;
            }
            folder = "";
            fileName = "";
            existing = ExistingFilePolicy.Overwrite;
            return false;
        }
    }
}
