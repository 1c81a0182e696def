/*
 * Holds the auto-save settings store and the per-run support types. ExcelReportSavePolicyStore
 * reads and writes six named items through an IExcelReportSettingBackend, which is the registry
 * backend by default. Load rejects a wrong schema, undefined enum numbers and policies that fail
 * ExcelReportSavePathResolver.Validate, and then falls back to the factory default with a warning.
 * Save validates before it writes anything. ReportExecutionContext is a per-run snapshot that
 * releases its DbContext once. ReportExecutionDataAccess passes AI and DI data queries straight to
 * AutoLib.DataGate.
 */
using System;
using System.Globalization;

namespace ExcelReportData
{
    /// <summary>
    /// Both methods pass every argument to the gate in the same order and return its DataSet, with
    /// no checks or caching.
    /// </summary>
    internal static class ReportExecutionDataAccess
    {
        internal static System.Data.DataSet GetDataAi(AutoLib.DataGate gate, string tag,
            AutoLibLocal.EnumDataType dataType, AutoLibLocal.EnumDataTime dataTime,
            int year, int month, int day, int hour, int minute,
            int dataCount, int dataGap)
        {
            return gate.GetDataAi(tag, dataType, dataTime, year, month, day,
                hour, minute, dataCount, dataGap);
        }

        internal static System.Data.DataSet GetDataDi(AutoLib.DataGate gate, string tag,
            AutoLibLocal.EnumDataType dataType, AutoLibLocal.EnumDataTime dataTime,
            int year, int month, int day, int hour, int minute,
            int dataCount, int dataGap)
        {
            return gate.GetDataDi(tag, dataType, dataTime, year, month, day,
                hour, minute, dataCount, dataGap);
        }
    }

    /// <summary>
    /// Stores the auto-save settings under the ExcelReport\AutoSave registry configuration.
    /// </summary>
    public sealed class ExcelReportRegistryBackend : IExcelReportSettingBackend
    {
        public const string RootName = "ExcelReport";
        public const string SubName = "AutoSave";

        /// <summary>
        /// Passes null as the fallback. Load and Exists treat a null result as "item not stored".
        /// </summary>
        public string Read(string item)
        {
            return AutoLibLocal.TotalConfig.LoadRegAutoBaseConfig(RootName, SubName, item, null);
        }

        public void Write(string item, object value)
        {
            AutoLibLocal.TotalConfig.SaveRegAutoBaseConfig(RootName, SubName, item, value);
        }
    }

    /// <summary>Versioned repository of a single settings point.</summary>
    public static class ExcelReportSavePolicyStore
    {
        /// <summary>
        /// The stored SchemaVersion must equal this value, or Load discards the whole stored set.
        /// </summary>
        public const int SchemaVersion = 1;

        private const string ItemSchemaVersion = "SchemaVersion";
        private const string ItemPreset = "Preset";
        private const string ItemRootDirectory = "RootDirectory";
        private const string ItemFolderPattern = "FolderPattern";
        private const string ItemFileNamePattern = "FileNamePattern";
        private const string ItemExistingFilePolicy = "ExistingFilePolicy";

        /// <summary>
        /// Load indexes raw by this order: 0 schema, 1 preset, 2 root directory, 3 folder pattern,
        /// 4 file-name pattern, 5 existing-file policy. Reordering the array breaks those indexes.
        /// </summary>
        private static readonly string[] allItems = new string[]
        {
            ItemSchemaVersion, ItemPreset, ItemRootDirectory, ItemFolderPattern,
            ItemFileNamePattern, ItemExistingFilePolicy
        };

        /// <summary>
        /// The backend used by the parameterless Load and Save.
        /// </summary>
        private static IExcelReportSettingBackend defaultBackend =
            new ExcelReportRegistryBackend();

        public static IExcelReportSettingBackend DefaultBackend { get { return defaultBackend; } }

        public static ExcelReportSavePolicy Load()
        {
            string warning;
            ExcelReportSavePolicy policy = Load(defaultBackend, out warning);
            if (warning != null) AutoLibLocal.ReportDiagnosticLog.WriteError("AutoSave.PolicyWarning", warning);
            return policy;
        }

        /// <summary>
        /// Returns the factory default when nothing is stored. If any item is missing
        /// or invalid, the whole set falls back to the factory default.
        /// </summary>
        public static ExcelReportSavePolicy Load(IExcelReportSettingBackend backend, out string warning)
        {
            warning = null;
            string[] raw = new string[allItems.Length];
            bool any = false;
            try
            {
                // If any single read throws, the default is returned with a warning naming the
                // exception type.
                for (int i = 0; i < allItems.Length; i++)
                {
                    raw[i] = backend.Read(allItems[i]);
                    if (raw[i] != null) any = true;
                }
            }
            catch (Exception ex)
            {
                warning = "registry read failed: " + ex.GetType().Name;
                return ExcelReportSavePolicy.CreateDefault();
            }
            // Nothing stored at all returns the default with no warning.
            if (!any) return ExcelReportSavePolicy.CreateDefault();

            int schema;
            // Leading and trailing spaces are trimmed before parsing, so " 1 " passes and "2" is a
            // mismatch.
            if (!TryParseInt(raw[0], out schema) || schema != SchemaVersion)
            {
                warning = "schema mismatch (expected " + SchemaVersion + ")";
                return ExcelReportSavePolicy.CreateDefault();
            }
            int presetNum;
            // Enum.IsDefined rejects numbers that are not declared members, such as 99.
            if (!TryParseInt(raw[1], out presetNum) ||
                !Enum.IsDefined(typeof(ExcelReportSavePreset), presetNum))
            {
                warning = "invalid Preset";
                return ExcelReportSavePolicy.CreateDefault();
            }
            int existingNum;
            if (!TryParseInt(raw[5], out existingNum) ||
                !Enum.IsDefined(typeof(ExistingFilePolicy), existingNum))
            {
                warning = "invalid ExistingFilePolicy";
                return ExcelReportSavePolicy.CreateDefault();
            }

            ExcelReportSavePolicy policy = new ExcelReportSavePolicy();
            policy.Preset = (ExcelReportSavePreset)presetNum;
            // The root directory is kept as read, even if null. Null patterns become "". Validate
            // then decides whether the set is usable.
            policy.RootDirectory = raw[2];
            policy.FolderPattern = raw[3] ?? "";
            policy.FileNamePattern = raw[4] ?? "";
            policy.ExistingFilePolicy = (ExistingFilePolicy)existingNum;

            ExcelReportSavePathResult check = ExcelReportSavePathResolver.Validate(policy);
            if (!check.Success)
            {
                warning = "invalid policy: " + check.Error;
                return ExcelReportSavePolicy.CreateDefault();
            }
            return policy;
        }

        /// <summary>
        /// Returns true at the first stored item. Unlike Load, it lets exceptions from the backend
        /// propagate.
        /// </summary>
        public static bool Exists(IExcelReportSettingBackend backend)
        {
            foreach (string item in allItems)
            {
                if (backend.Read(item) != null) return true;
            }
            return false;
        }

        public static void Save(ExcelReportSavePolicy policy)
        {
            Save(defaultBackend, policy);
        }

        /// <summary>
        /// An invalid policy throws before anything is written. The stored patterns are those from
        /// GetEffectivePatterns, not the raw pattern fields. The root directory is trimmed, and the
        /// enums are written as ints. Items are written one by one, so an exception from the
        /// backend stops the rest.
        /// </summary>
        public static void Save(IExcelReportSettingBackend backend, ExcelReportSavePolicy policy)
        {
            ExcelReportSavePathResult check = ExcelReportSavePathResolver.Validate(policy);
            if (!check.Success)
                throw new ArgumentException("invalid auto-save policy: " + check.Error);

            string folder, fileName;
            policy.GetEffectivePatterns(out folder, out fileName);

            backend.Write(ItemSchemaVersion, SchemaVersion);
            backend.Write(ItemPreset, (int)policy.Preset);
            backend.Write(ItemRootDirectory, policy.RootDirectory.Trim());
            backend.Write(ItemFolderPattern, folder);
            backend.Write(ItemFileNamePattern, fileName);
            backend.Write(ItemExistingFilePolicy, (int)policy.ExistingFilePolicy);
        }

        /// <summary>
        /// Returns false for null. Otherwise it trims, then parses with the invariant culture and
        /// integer style, which allows a leading sign.
        /// </summary>
        private static bool TryParseInt(string text, out int value)
        {
            value = 0;
            if (text == null) return false;
            return int.TryParse(text.Trim(), NumberStyles.Integer,
                CultureInfo.InvariantCulture, out value);
        }
    }

    /// <summary>A snapshot context for one report execution.</summary>
    public sealed class ReportExecutionContext : IDisposable
    {
        public readonly string ExecutionId;
        public readonly DateTime SnapshotTime;

        private bool disposed;

        public ReportExecutionContext(DateTime snapshotTime)
        {
            // "N" formats the GUID as 32 hex digits without hyphens.
            ExecutionId = Guid.NewGuid().ToString("N");
            SnapshotTime = snapshotTime;
        }

        /// <summary>실행 범위와 수명을 같이 하는 불투명 문맥 객체.</summary>
        public object DbContext { get; set; }

        // Dispose()는 잠금으로 직렬화하고, 정리 본체는 잠금 밖에서 수행한다.
        private readonly object sync = new object();

        /// <summary>
        /// The disposed flag is set under the lock, so only the first call takes the DbContext. A
        /// DbContext that is not IDisposable is simply dropped. Disposal runs outside the lock, and
        /// its exceptions are swallowed.
        /// </summary>
        public void Dispose()
        {
            IDisposable owned;
            lock (sync)
            {
                if (disposed) return;
                disposed = true;
                owned = DbContext as IDisposable;
                DbContext = null;
            }
            if (owned != null)
            {
                try { owned.Dispose(); }
                catch { }
            }
        }
    }
}
