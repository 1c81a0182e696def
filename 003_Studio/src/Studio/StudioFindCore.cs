/*
 * Collects searchable text from graphic modules and project files for Code Find, and matches
 * queries against that text. HarvestModule loads a module into an ObjectRoot under a hidden form
 * through ScanModule and walks nested group layers with WalkObjects. It turns module scripts,
 * object names, titles, descriptions, captions and script slots into HarvestRecord lists, cached
 * per path by last-write time in a shared lock-guarded dictionary that ClearModuleCache empties.
 * EnumerateCorpus walks the project tree and classifies each file. SafeReadAllText and LooksBinary
 * decide which files are read, and LocateInText, Match and MakeSnippet report matching lines with
 * context.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using GraphicModule;

namespace Studio
{
    /// <summary>
    /// Read-only harvesting and matching helpers for Code Find.
    /// </summary>
    public static class StudioFindCore
    {
        /// <summary>
        /// Guards moduleCache. It is held only for the lookup and the store, never during a scan,
        /// so two threads can scan the same path at once and the later store wins.
        /// </summary>
        static readonly object cacheLock = new object();
        /// <summary>
        /// Keyed by path, case-insensitively. Each value pairs the UTC write stamp taken before the
        /// scan with the records that scan produced.
        /// </summary>
        static readonly Dictionary<string, KeyValuePair<DateTime, List<HarvestRecord>>> moduleCache =
            new Dictionary<string, KeyValuePair<DateTime, List<HarvestRecord>>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Also drives EnumerateCorpus's fallback. Because .modx and .ctl files are listed here,
        /// those outside the graphic or control folders are classed BinaryNameOnly rather than
        /// OtherText.
        /// </summary>
        static readonly HashSet<string> SkipExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".modx", ".mod", ".ctl", ".ctlx",
            ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".ico", ".tif", ".tiff", ".emf", ".wmf",
            ".mp4", ".avi", ".mkv", ".mov", ".wmv", ".flv", ".mp3", ".wav",
            ".zip", ".7z", ".rar", ".gz", ".tar", ".cab", ".msi", ".dll", ".exe", ".pdb", ".lib", ".bin",
            ".ttf", ".otf", ".woff", ".woff2", ".xlsx", ".docx", ".pptx"
        };

        /// <summary>
        /// Compared against the last segment of every subdirectory at any depth, ignoring case. The
        /// root passed to SafeEnumerateAllFiles is never tested.
        /// </summary>
        static readonly HashSet<string> ExcludedDirNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "bin", "obj", ".git", ".vs", "node_modules", "packages"
        };

        /// <summary>
        /// Entries carry the leading dot, matching the form Path.GetExtension returns; consulted
        /// only by IsExecutableExtension.
        /// </summary>
        static readonly HashSet<string> ExecutableExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".exe", ".com", ".scr", ".pif", ".cpl", ".msc", ".msi", ".msp",
            ".bat", ".cmd", ".ps1", ".psm1", ".vbs", ".vbe", ".js", ".jse",
            ".wsf", ".wsh", ".hta", ".jar",
            ".reg", ".lnk", ".url", ".application", ".gadget"
        };

        public static void ClearModuleCache()
        {
            // After this, the next HarvestModule call rescans even if the file's stamp has not
            // changed.
            lock (cacheLock) moduleCache.Clear();
        }

        /// <summary>
        /// Scan a module file via LoadQuiet with a hidden owner form. Does not save or close anything.
        /// </summary>
        public static bool ScanModule(string path, Action<ObjectRoot> visitRoot, Action<ObjectExpand> visit)
        {
            // The hidden form is disposed when the block exits, including on the early false
            // return.
            using (System.Windows.Forms.Form owner = new System.Windows.Forms.Form())
            {
                ObjectRoot root = new ObjectRoot();
                // When the load fails, neither visitor is called.
                if (!root.LoadQuiet(owner, path)) return false;
                // Module-level scripts are visited before any object.
                if (visitRoot != null) visitRoot(root);          // module-level scripts
                if (visit != null) WalkObjects(root.groupRoot, visit);
                return true;
            }
        }

        /// <summary>
        /// Harvest readable text from a module; mtime-cached; does NOT close/save.
        /// </summary>
        public static List<HarvestRecord> HarvestModule(string path)
        {
            DateTime stamp;
            // If the stamp cannot be read, MinValue is used and is compared and stored like any
            // other stamp.
            try { stamp = File.GetLastWriteTimeUtc(path); }
            catch { stamp = DateTime.MinValue; }
            lock (cacheLock)
            {
                KeyValuePair<DateTime, List<HarvestRecord>> hit;
                // A hit needs an exact stamp match and returns the cached list instance itself, so
                // a caller that changes it changes the cache.
                if (moduleCache.TryGetValue(path, out hit) && hit.Key == stamp) return hit.Value;
            }

            List<HarvestRecord> records = new List<HarvestRecord>();
            // The records come out in order: module scripts first with an empty ObjectName, then
            // each object's strings in walk order.
            bool ok = ScanModule(path,
                delegate(ObjectRoot root)
                {
                    // module-level scripts
                    foreach (string s in HarvestModuleScripts(root))
                        records.Add(new HarvestRecord { ObjectName = "", Field = EnumFindField.Script, Text = s });
                },
                delegate(ObjectExpand oe)
                {
                    // HarvestObjectStrings is lazy, so its exceptions surface inside this foreach.
                    // Strings already added for the object stay, the rest of that object is
                    // dropped, and the walk goes on.
                    try
                    {
                        string cn = (oe.objGeneral != null) ? oe.objGeneral.sClassName : "";
                        foreach (KeyValuePair<EnumFindField, string> kv in HarvestObjectStrings(oe, EnumFindDomain.Text))
                            records.Add(new HarvestRecord { ObjectName = cn, Field = kv.Key, Text = kv.Value });
                    }
                    catch { }
                });

            // Nothing is cached on failure, so the next call tries the load again.
            if (!ok) throw new IOException("module load failed (protected/corrupt/version): " + Path.GetFileName(path));

            // The stamp stored is the one read before the scan. If the file changed meanwhile, the
            // newer stamp will not match next time and forces a rescan.
            lock (cacheLock) moduleCache[path] = new KeyValuePair<DateTime, List<HarvestRecord>>(stamp, records);
            return records;
        }

        public static void WalkObjects(ObjectPublicGroupLayer group, Action<ObjectExpand> visit)
        {
            if (group == null || visit == null) return;
            // Gives the count of child entries, indexed from 0 to n-1 with GetPoint and
            // GetObjectType.
            int n = group.GetObjectHap();
            for (int i = 0; i < n; i++)
            {
                // Entries that are not ObjectExpand are skipped together with anything nested in
                // them.
                ObjectExpand oe = group.GetPoint(i) as ObjectExpand;
                if (oe == null) continue;
                visit(oe);
                // recurse groups (mouse/keyboard groups, grouped objects)
                EnumObjectType t = group.GetObjectType(i);
                // The walk is pre-order and depth-first: a group is visited before its children.
                // If the cast yields null, the recursive call returns at once.
                if (t == EnumObjectType.GroupLayerType /*28*/ || t == EnumObjectType.ObjectType_MouseGroupLayer /*50*/)
                    WalkObjects(oe as ObjectPublicGroupLayer, visit);
            }
        }

        // Find the first object whose class name matches exactly
        public static ObjectExpand FindObjectByName(ObjectPublicGroupLayer group, string name)
        {
            // A null group or an empty name returns null without walking.
            if (group == null || string.IsNullOrEmpty(name)) return null;
            ObjectExpand found = null;
            WalkObjects(group, delegate(ObjectExpand oe)
            {
                // The whole tree is still walked after a hit. The found check keeps the first
                // match in pre-order, and the name comparison is ordinal and case-sensitive.
                if (found == null && oe.objGeneral != null && string.Equals(oe.objGeneral.sClassName, name, StringComparison.Ordinal))
                    found = oe;
            });
            return found;
        }

        /// <summary>Static property strings for an object, scoped by domain. Read-only.</summary>
        public static IEnumerable<KeyValuePair<EnumFindField, string>> HarvestObjectStrings(ObjectExpand obj, EnumFindDomain domain)
        {
            // As an iterator, nothing here runs until the caller enumerates, including this null
            // check.
            if (obj == null) yield break;
            ObjectGeneral g = obj.objGeneral;
            // Element yields ClassName and StudioTitle, Text yields every field, and Script yields
            // only scripts, in line with FieldInDomain. The placeholder class name "NoName" is
            // skipped as well as empty names.
            if (domain == EnumFindDomain.Text || domain == EnumFindDomain.Element)
            {
                if (g != null && !string.IsNullOrEmpty(g.sClassName) && g.sClassName != "NoName")
                    yield return new KeyValuePair<EnumFindField, string>(EnumFindField.ClassName, g.sClassName);
                if (g != null && !string.IsNullOrEmpty(g.sOnStudioTitle))
                    yield return new KeyValuePair<EnumFindField, string>(EnumFindField.StudioTitle, g.sOnStudioTitle);
            }
            if (domain == EnumFindDomain.Text)
            {
                if (g != null && !string.IsNullOrEmpty(g.sObjectDescription))
                    yield return new KeyValuePair<EnumFindField, string>(EnumFindField.Description, g.sObjectDescription);
                string cap = GetCaption(obj);
                if (!string.IsNullOrEmpty(cap))
                    yield return new KeyValuePair<EnumFindField, string>(EnumFindField.Caption, cap);
            }
            if (domain == EnumFindDomain.Text || domain == EnumFindDomain.Script)
            {
                // EnumerateScripts may yield null slots; these and empty bodies are filtered out
                // here.
                foreach (ScriptClass sc in EnumerateScripts(obj.expandScript))
                {
                    if (sc != null && sc.Script.Length > 0)
                        yield return new KeyValuePair<EnumFindField, string>(EnumFindField.Script, sc.Script);
                }
            }
        }

        // Visible caption text of button and text objects.
        private static string GetCaption(ObjectExpand obj)
        {
            // Checks run in a fixed order and the first type that fits decides the caption. Other
            // object types return null, and the caller drops them.
            ObjectButtonPublic b = obj as ObjectButtonPublic;
            if (b != null) return b.Text;                                  // button caption
            ObjectText ot = obj as ObjectText;
            if (ot != null && ot.ObjectArgs != null) return ot.ObjectArgs.text;
            ObjectSingleText os = obj as ObjectSingleText;
            if (os != null && os.ObjectArgs != null) return os.ObjectArgs.text;
            return null;
        }

        // All readable script slots of an object
        private static IEnumerable<ScriptClass> EnumerateScripts(ExpandScript es)
        {
            if (es == null) yield break;
            // Yields a fixed sequence of slots, any of which may be null. The direct ScriptClass
            // slots come first, then the property slots, which are unwrapped through .script and
            // give null when their holder is missing.
            yield return es.scriptMouseLeftDown;   yield return es.scriptMouseLeftUp;
            yield return es.scriptMouseRightDown;  yield return es.scriptMouseRightUp;
            yield return es.scriptMouseEnter;      yield return es.scriptMouseLeave;
            yield return es.scriptMouseMove;
            yield return es.scriptEventKeyDown;    yield return es.scriptEventSelChange;
            yield return es.scriptSizeWidth != null ? es.scriptSizeWidth.script : null;
            yield return es.scriptSizeHeight != null ? es.scriptSizeHeight.script : null;
            yield return es.scriptLocationX != null ? es.scriptLocationX.script : null;
            yield return es.scriptLocationY != null ? es.scriptLocationY.script : null;
            yield return es.scriptVisible != null ? es.scriptVisible.script : null;
            yield return es.scriptAnimationSpeed != null ? es.scriptAnimationSpeed.script : null;
            yield return es.scriptColorLine != null ? es.scriptColorLine.script : null;
            yield return es.scriptColorFill != null ? es.scriptColorFill.script : null;
            yield return es.scriptColorText != null ? es.scriptColorText.script : null;
            yield return es.scriptColorBack != null ? es.scriptColorBack.script : null;
            yield return es.scriptThickLine != null ? es.scriptThickLine.script : null;
            yield return es.scriptBlinking != null ? es.scriptBlinking.script : null;
            yield return es.scriptRotate != null ? es.scriptRotate.script : null;
        }

        public static IEnumerable<string> HarvestModuleScripts(ObjectRoot root)
        {
            if (root == null) yield break;
            // The five module-level slots are read in the order start, end, always, active,
            // deactive.
            ScriptClass[] scripts = { root.scriptModuleStart, root.scriptModuleEnd, root.scriptModuleAlways,
                                      root.scriptModuleActive, root.scriptModuleDeactive };
            foreach (ScriptClass sc in scripts)
                if (sc != null && sc.Script.Length > 0) yield return sc.Script;
        }

        /// <summary>
        /// Returns null on any load failure, which keeps it apart from an empty script body.
        /// </summary>
        public static string ReadScriptBody(string path)
        {
            try
            {
                ScriptClass sc = new ScriptClass();
                sc.LoadFromFile(path);
                return sc.Script;
            }
            catch { return null; }
        }

        /// <summary>
        /// Expects the dotted form, such as ".bat"; null or empty returns false.
        /// </summary>
        public static bool IsExecutableExtension(string ext)
            => !string.IsNullOrEmpty(ext) && ExecutableExtensions.Contains(ext);

        /// <summary>
        /// Null or empty returns false; otherwise true only for extensions in SkipExtensions.
        /// </summary>
        public static bool IsBinaryExtension(string ext)
            => !string.IsNullOrEmpty(ext) && SkipExtensions.Contains(ext);

        /// <summary>
        /// Mirrors the domain rules in HarvestObjectStrings. Text and any other domain value accept
        /// every field.
        /// </summary>
        public static bool FieldInDomain(EnumFindField f, EnumFindDomain d)
        {
            switch (d)
            {
                case EnumFindDomain.Element: return f == EnumFindField.ClassName || f == EnumFindField.StudioTitle;
                case EnumFindDomain.Script:  return f == EnumFindField.Script;
                default:                     return true;
            }
        }

        /// <summary>Locale-safe case handling; plain contains/equals, never regex.</summary>
        public static bool Match(string text, FindOptions opt)
        {
            // Empty text, a null options object or an empty query never match.
            if (string.IsNullOrEmpty(text) || opt == null || string.IsNullOrEmpty(opt.Query)) return false;
            // Both modes are ordinal, so results do not depend on the current culture.
            StringComparison cmp = opt.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return opt.WholeWord
                ? IndexOfWholeWord(text, opt.Query, cmp) >= 0
                : text.IndexOf(opt.Query, cmp) >= 0;
        }

        private static int IndexOfWholeWord(string text, string query, StringComparison cmp)
        {
            int start = 0;
            // Example: text "a_cat cat" with query "cat". The first hit at 2 is rejected because
            // '_' on its left is a word char, so the search restarts at 3, finds 6 with a space
            // before it and the end after it, and returns 6.
            while (start <= text.Length - query.Length)
            {
                int i = text.IndexOf(query, start, cmp);
                if (i < 0) return -1;
                bool left  = (i == 0) || !IsWordChar(text[i - 1]);
                int r = i + query.Length;
                bool right = (r >= text.Length) || !IsWordChar(text[r]);
                if (left && right) return i;
                // Moving ahead by one instead of by the query length means overlapping occurrences
                // still get checked.
                start = i + 1;
            }
            return -1;
        }

        /// <summary>
        /// Letters, digits and underscore make up a word, so a hit next to any of these is not a
        /// whole word.
        /// </summary>
        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

        /// <summary>One-line context snippet around the first match (flattened whitespace).</summary>
        public static string MakeSnippet(string text, FindOptions opt)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // Collapsing every whitespace run to one space and trimming keeps the snippet on one
            // line. The match position is looked up in this flattened text, and when it is not
            // found the snippet is simply the first 120 chars.
            string flat = System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " ").Trim();
            int pos = -1;
            if (opt != null && !string.IsNullOrEmpty(opt.Query))
                pos = flat.IndexOf(opt.Query, opt.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            if (pos < 0) return flat.Length <= 120 ? flat : flat.Substring(0, 120) + "…";
            // The window starts up to 30 chars before the match and spans at most 120 chars.
            // Example: length 300 and pos 100 give st 70 and len 120, with ellipses on both sides;
            // pos 10 gives st 0 and no leading ellipsis.
            int st = Math.Max(0, pos - 30);
            int len = Math.Min(flat.Length - st, 120);
            string s = flat.Substring(st, len);
            if (st > 0) s = "…" + s;
            if (st + len < flat.Length) s = s + "…";
            return s;
        }

        // ---------------- file corpus ----------------

        private const long MaxTextFileBytes = 16L * 1024 * 1024;

        /// <summary>Classify every file under projectDir for text search (binary skipped).</summary>
        public static IEnumerable<KeyValuePair<string, FindFileKind>> EnumerateCorpus(string projectDir)
        {
            // A missing or empty directory yields nothing.
            if (string.IsNullOrEmpty(projectDir) || !Directory.Exists(projectDir)) yield break;
            // The three special folders count only directly under projectDir, but files at any
            // depth below them qualify.
            string graphicDir = Path.Combine(projectDir, "graphic");
            string controlDir = Path.Combine(projectDir, "control");
            string scheduleDir = Path.Combine(projectDir, "SCHEDULE");

            foreach (string file in SafeEnumerateAllFiles(projectDir))
            {
                string ext = Path.GetExtension(file);
                // The first branch that fits wins, so each file yields exactly one pair. The
                // ".ctl" prefix test also accepts ".ctlx" and any other extension beginning with
                // .ctl.
                if (ext.Equals(".modx", StringComparison.OrdinalIgnoreCase) && IsUnder(file, graphicDir))
                    yield return new KeyValuePair<string, FindFileKind>(file, FindFileKind.GraphicModx);
                else if (ext.StartsWith(".ctl", StringComparison.OrdinalIgnoreCase) && IsUnder(file, controlDir))
                    yield return new KeyValuePair<string, FindFileKind>(file, FindFileKind.ScriptCtl);
                else if ((ext.Equals(".lstx", StringComparison.OrdinalIgnoreCase) || ext.Equals(".lst", StringComparison.OrdinalIgnoreCase)) && IsUnder(file, scheduleDir))
                    yield return new KeyValuePair<string, FindFileKind>(file, FindFileKind.ScriptSchedule);
                else if (!SkipExtensions.Contains(ext))
                    yield return new KeyValuePair<string, FindFileKind>(file, FindFileKind.OtherText);
                else
                    yield return new KeyValuePair<string, FindFileKind>(file, FindFileKind.BinaryNameOnly);
            }
        }

        /// <summary>
        /// Appending a separator stops a sibling such as "graphic2" from counting as under
        /// "graphic". Both separator chars are accepted, and case is ignored.
        /// </summary>
        private static bool IsUnder(string file, string dir)
            => file.StartsWith(dir + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ||
               file.StartsWith(dir + Path.AltDirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Depth-first with an explicit stack instead of recursion. A folder's files come before
        /// its subfolders, and sibling folders are popped in reverse of the order they were listed.
        /// </summary>
        private static IEnumerable<string> SafeEnumerateAllFiles(string root)
        {
            Stack<string> stack = new Stack<string>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                string dir = stack.Pop();
                string[] files = null;
                // If a folder's files cannot be listed, its subfolders are still tried, and the
                // reverse holds too.
                try { files = Directory.GetFiles(dir); } catch { /* access denied -> skip */ }
                if (files != null) foreach (string f in files) yield return f;
                string[] subs = null;
                try { subs = Directory.GetDirectories(dir); } catch { /* skip */ }
                if (subs != null)
                    foreach (string sub in subs)
                    {
                        // An excluded folder is never pushed, so its whole subtree is skipped.
                        if (ExcludedDirNames.Contains(Path.GetFileName(sub))) continue;
                        stack.Push(sub);
                    }
            }
        }

        /// <summary>Yield (1-based line, trimmed line) for each matching line.</summary>
        public static IEnumerable<KeyValuePair<int, string>> LocateInText(string content, FindOptions opt)
        {
            if (string.IsNullOrEmpty(content)) yield break;
            // CRLF is normalised first. A lone CR stays in its line until Trim removes it from the
            // reported text, and a trailing newline leaves an empty last line that cannot match.
            string[] lines = content.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                // Matching is done line by line, so a query cannot match across a line break.
                if (Match(lines[i], opt))
                    yield return new KeyValuePair<int, string>(i + 1, lines[i].Trim());
            }
        }

        public static string SafeReadAllText(string path)
        {
            try
            {
                FileInfo fi = new FileInfo(path);
                // Missing files and files over 16 MiB return null before any bytes are read.
                if (!fi.Exists || fi.Length > MaxTextFileBytes) return null;
                // The binary sniff opens the file a second time, and any exception in either step
                // gives null.
                if (LooksBinary(path)) return null;
                return File.ReadAllText(path);
            }
            catch { return null; }
        }

        /// <summary>BOM-aware text check; else sniff first 8KB for NUL (binary).</summary>
        public static bool LooksBinary(string path)
        {
            // Any failure to open or read counts as binary, which makes SafeReadAllText return
            // null.
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    // Only the first 8192 bytes are sampled, and an empty file is treated as text.
                    int n = (int)Math.Min(fs.Length, 8192);
                    if (n == 0) return false;
                    var buf = new byte[n];
                    // A single Read may return fewer than n bytes, so only the bytes actually read
                    // are checked.
                    int read = fs.Read(buf, 0, n);
                    // UTF-16 BOM -> NUL bytes are expected, treat as text
                    if (read >= 2 && ((buf[0] == 0xFF && buf[1] == 0xFE) || (buf[0] == 0xFE && buf[1] == 0xFF))) return false;
                    // UTF-8 BOM
                    if (read >= 3 && buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF) return false;
                    // One NUL anywhere in the sample marks the file binary, so text in UTF-16
                    // without a BOM is treated as binary.
                    for (int i = 0; i < read; i++) if (buf[i] == 0) return true;
                    return false;
                }
            }
            catch { return true; }
        }
    }
}
