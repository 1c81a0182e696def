/*
 * Searches either the open screen or the whole project directory for a query string, lists the
 * matches in a virtual list view, and opens the source of a chosen match. The Find button copies
 * the query options, the scope and the active MDI child into fields, clears the previous run, and
 * starts a BackgroundWorker. The worker either walks the active screen's object tree, which it
 * fetches via Invoke, or visits each file from StudioFindCore.EnumerateCorpus and picks a scanner
 * by file kind. Every hit goes through AddHit, which caps the shared results list and sets the
 * flag that stops the project scan. When the worker completes, the row count is published to the
 * list view, rows are built on demand from results, and a double-click dispatches on the hit's
 * navigation kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using GraphicModule;
using NetTools;
using Studio.Script;

namespace Studio
{
    /// <summary>Modeless "Find in Project" search window.</summary>
    public partial class FormFindInProject : Form
    {
        /// <summary>
        /// AddHit refuses any hit once this many are stored, sets truncated, and each scanner that
        /// checks its return value stops at once.
        /// </summary>
        private const int MaxResults = 5000;

        /// <summary>
        /// Created once per window and reused for every search; isLoading keeps RunWorkerAsync from
        /// being called while the worker is busy, which would throw.
        /// </summary>
        private BackgroundWorker worker = null;
        /// <summary>
        /// The worker thread appends to this list during a scan, and the UI reads it only through
        /// the virtual list; VirtualListSize stays 0 until RunWorkerCompleted, so no rows are
        /// requested while the list is growing.
        /// </summary>
        private readonly List<FindHit> results = new List<FindHit>();
        /// <summary>
        /// Holds one "file — message" entry for each file whose scan threw; only the count is
        /// shown, in the status line.
        /// </summary>
        private readonly List<string> failedFiles = new List<string>();
        /// <summary>
        /// A copy of the query and checkbox states taken on the UI thread before the worker starts,
        /// so the background scan reads no controls.
        /// </summary>
        private FindOptions pendingOptions = null;
        private int pendingScope = 0;               // 0 current screen, 1 entire project
        /// <summary>
        /// NavigateObject also uses it for current-screen hits, so a double-click returns to this
        /// screen even if another child is active by then.
        /// </summary>
        private Form formParent = null;             // active MDI child at search start
        /// <summary>
        /// True from RunWorkerAsync until RunWorkerCompleted; it blocks a new search from the
        /// button or Enter and tells the close handlers to cancel.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// FormClosing sets it; the progress and completion handlers check it so that they leave
        /// the controls of a closing window alone.
        /// </summary>
        private volatile bool isFormClosing = false;
        /// <summary>
        /// AddHit sets it when the cap is hit; ScanEntireProject checks it before each file, and
        /// the status line then adds a "more exist" note.
        /// </summary>
        private bool truncated = false;
        // Project directory of the last scan; a change flushes the module cache.
        private static string lastScannedProjectDir = null;

        public FormFindInProject()
        {
            InitializeComponent();
            InitializeRuntimeState();
            // Replaces the designer's English texts and fills both combo boxes, so it needs the
            // controls that InitializeComponent has just created.
            ApplyRuntimeLocalization();
        }

        /// <summary>헬퍼 문자열로 다국어를 처리한다.</summary>
        private static string L(string ko, string en, string zh)
        {
            // Korean is checked first, then Chinese; any other UI language gets the English
            // argument.
            if (Tools.IsLangKorean()) return ko;
            if (Tools.IsLangChinese()) return zh;
            return en;
        }

        private void InitializeRuntimeState()
        {
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            // FormClosed is wired here rather than in the designer; its handler clears the static
            // dialogInstance so that the next Run builds a fresh window.
            this.FormClosed += new FormClosedEventHandler(FormFindInProject_FormClosed);
        }

        private void ApplyRuntimeLocalization()
        {
            Text = L("프로젝트에서 찾기", "Find in Project", "在项目中查找");
            labelQuery.Text = L("찾을 내용", "Find what", "查找内容");
            buttonFind.Text = L("찾기", "Find", "查找");
            buttonCancel.Text = L("닫기", "Close", "关闭");
            labelDomain.Text = L("대상", "Target", "对象");
            labelScope.Text = L("범위", "Scope", "范围");
            checkMatchCase.Text = L("대소문자 구분", "Match case", "区分大小写");
            checkWholeWord.Text = L("단어 단위", "Whole word", "全字匹配");
            colScreen.Text = L("화면 / 파일", "Screen / File", "画面 / 文件");
            colObject.Text = L("요소", "Element", "元素");
            colField.Text = L("종류", "Kind", "类型");
            colContent.Text = L("내용", "Content", "内容");
            // buttonFind_Click casts the selected index directly to EnumFindDomain, so these three
            // items must stay in the same order as that enum's numeric values.
            comboDomain.Items.Clear();
            comboDomain.Items.Add(L("요소", "Element", "元素"));
            comboDomain.Items.Add(L("텍스트", "Text", "文本"));
            comboDomain.Items.Add(L("스크립트", "Script", "脚本"));
            comboDomain.SelectedIndex = 1;
            // The index becomes pendingScope: 0 scans the current screen and any other value scans
            // the whole project, so the default of 1 is the project-wide scan.
            comboScope.Items.Clear();
            comboScope.Items.Add(L("현재 화면", "Current screen", "当前画面"));
            comboScope.Items.Add(L("전체 프로젝트", "Entire project", "整个项目"));
            comboScope.SelectedIndex = 1;
        }

        private string FieldLabel(EnumFindField f)
        {
            // Gives the text of the Kind column for a hit's field; a field not listed here shows
            // an empty cell.
            switch (f)
            {
                case EnumFindField.ClassName: return L("이름", "Name", "名称");
                case EnumFindField.StudioTitle: return L("제목", "Title", "标题");
                case EnumFindField.Caption: return L("캡션", "Caption", "标题文本");
                case EnumFindField.Description: return L("설명", "Description", "说明");
                case EnumFindField.Script: return L("스크립트", "Script", "脚本");
                case EnumFindField.FileText: return L("파일", "File", "文件");
                case EnumFindField.FileName: return L("파일명", "File name", "文件名");
                default: return "";
            }
        }

        // =====================================================================
        //  Search execution — reset, async, progress, duplicate guard
        // =====================================================================

        private void buttonFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks and Enter presses during a running scan are ignored here, because a
                // second RunWorkerAsync on a busy worker would throw.
                if (isLoading) return;
                string query = textQuery.Text;
                // An empty query only changes the status text; the previous results stay on
                // screen.
                if (String.IsNullOrEmpty(query))
                {
                    labelStatus.Text = L("찾을 내용을 입력하세요.", "Enter text to find.", "请输入查找内容。");
                    return;
                }

                // Math.Max turns a SelectedIndex of -1 (nothing selected) into 0 instead of an
                // out-of-range enum value.
                pendingOptions = new FindOptions
                {
                    Query = query,
                    Domain = (EnumFindDomain)Math.Max(0, comboDomain.SelectedIndex),
                    MatchCase = checkMatchCase.Checked,
                    WholeWord = checkWholeWord.Checked,
                };
                pendingScope = Math.Max(0, comboScope.SelectedIndex);
                // Taken now because the worker resolves the screen from this field, not from
                // whatever child is active while it runs.
                formParent = SharedStudio.formMain.ActiveMdiChild;

                // The previous hits and failures are dropped and the list shrunk to zero rows
                // before the worker starts, so RetrieveVirtualItem stops reading results while the
                // worker appends to it.
                results.Clear();
                failedFiles.Clear();
                truncated = false;
                listResults.VirtualListSize = 0;
                progressBar.Value = 0;

                // Set before RunWorkerAsync; if starting fails, the catch below clears it and
                // re-enables the button so that the dialog does not stay locked.
                isLoading = true;
                buttonFind.Enabled = false;
                labelStatus.Text = L("검색 중...", "Searching...", "查找中...");
                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                isLoading = false;
                buttonFind.Enabled = true;
                labelStatus.Text = L("검색 시작 오류: ", "Search start error: ", "查找启动错误：") + ex.Message;
            }
        }

        /// <summary>Scanning runs off the UI thread.</summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. Caught exceptions are returned through e.Result
                // instead of being rethrown, so RunWorkerCompleted checks both e.Error and
                // e.Result.
                if (pendingScope == 0)
                    ScanCurrentScreen();
                else
                    ScanEntireProject();
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        private void ScanCurrentScreen()
        {
            // The active child's ObjectRoot is UI material -> fetch it on the UI thread.
            ObjectRoot root = null;
            // Invoke blocks the worker until the delegate has run on the UI thread; if formParent
            // is not a FormEditGraphicFrame or has no formChild, root stays null and the scan ends
            // with no hits.
            this.Invoke(new Action(delegate
            {
                FormEditGraphicFrame child = formParent as FormEditGraphicFrame;
                if (child != null && child.formChild != null)
                    root = child.formChild.workThis.obj;
            }));
            if (root == null) return;

            // Screen scripts first, then objects. Element covers names only, so it skips them.
            if (pendingOptions.Domain != EnumFindDomain.Element)
            foreach (string moduleScript in StudioFindCore.HarvestModuleScripts(root))
            {
                // Module-script hits carry no object and an empty file, so they show as "(current
                // screen)", and NavigateObject returns without doing anything when one of them is
                // double-clicked.
                if (StudioFindCore.Match(moduleScript, pendingOptions))
                    if (!AddHit(MakeObjectHit(null, "", moduleScript, EnumFindField.Script))) return;
            }

            // Object hits keep the ObjectExpand itself in NavObj, so navigation can select it
            // without a name lookup; AddHit's return value is not checked here, so once the cap is
            // reached further hits are dropped while the walk goes on.
            StudioFindCore.WalkObjects(root.groupRoot, delegate(ObjectExpand oe)
            {
                // The try sits inside the per-object delegate, so an exception while reading one
                // object skips only that object.
                try
                {
                    foreach (KeyValuePair<EnumFindField, string> s in
                        StudioFindCore.HarvestObjectStrings(oe, pendingOptions.Domain))
                    {
                        if (StudioFindCore.Match(s.Value, pendingOptions))
                            AddHit(MakeObjectHit(oe, "", s.Value, s.Key));
                    }
                }
                catch { }
            });
        }

        private void ScanEntireProject()
        {
            // A different project directory flushes the module cache first.
            string projectDir = TotalConfig.sDirWorkProject;
            // The comparison ignores case, so the same directory spelled in different letter case
            // keeps the cache.
            if (!String.Equals(projectDir, lastScannedProjectDir, StringComparison.OrdinalIgnoreCase))
            {
                StudioFindCore.ClearModuleCache();
                lastScannedProjectDir = projectDir;
            }

            // Copied into a list so that Count is known up front for the progress percentage.
            List<KeyValuePair<string, FindFileKind>> files =
                new List<KeyValuePair<string, FindFileKind>>(StudioFindCore.EnumerateCorpus(projectDir));
            // Math.Max avoids dividing by zero on an empty corpus. With 200 files, file index 50
            // reports 50*100/200 = 25 percent, and the last file reports 99, never 100.
            int total = Math.Max(1, files.Count);

            for (int i = 0; i < files.Count; i++)
            {
                // Cancellation is checked only between files, so the file being scanned is always
                // finished first.
                if (worker.CancellationPending) return;
                if (truncated) return;          // limit reached — stop scanning
                // The file name travels as UserState, but Worker_ProgressChanged uses only the
                // percentage.
                worker.ReportProgress(i * 100 / total, Path.GetFileName(files[i].Key));

                string path = files[i].Key;
                FindFileKind kind = files[i].Value;
                try
                {
                    // File-name hit when the domain allows it.
                    if (pendingOptions.Domain == EnumFindDomain.Text)
                    {
                        string fname = Path.GetFileName(path);
                        if (StudioFindCore.Match(fname, pendingOptions))
                            if (!AddHit(FileNameHit(path, kind, fname))) return;
                    }

                    // A file kind with no case here gets only the file-name check above.
                    switch (kind)
                    {
                        case FindFileKind.GraphicModx:
                            ScanGraphicModx(path);
                            break;
                        case FindFileKind.ScriptCtl:
                            ScanScriptFile(path);
                            break;
                        case FindFileKind.ScriptSchedule:
                            ScanScheduleFile(path);
                            break;
                        case FindFileKind.OtherText:
                            ScanOtherText(path);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading or harvesting one file is recorded, and the loop
                    // moves on to the next file; a file-name hit added before the failure stays in
                    // the results.
                    failedFiles.Add(Path.GetFileName(path) + " — " + ex.Message);
                }
            }
        }

        /// <summary>Screen .modx — hits point at a specific object.</summary>
        private void ScanGraphicModx(string path)
        {
            // These hits store the object's name rather than a reference, because the module is
            // not open; NavigateObject later opens the file and looks the object up by that name.
            List<HarvestRecord> recs = StudioFindCore.HarvestModule(path);
            foreach (HarvestRecord r in recs)
            {
                // Records whose field lies outside the chosen domain are skipped before any
                // matching is done.
                if (!StudioFindCore.FieldInDomain(r.Field, pendingOptions.Domain)) continue;
                if (!StudioFindCore.Match(r.Text, pendingOptions)) continue;
                if (!AddHit(new FindHit
                {
                    Nav = EnumFindNav.Object,
                    File = path,
                    Field = r.Field,
                    ObjectName = r.ObjectName,
                    Snippet = StudioFindCore.MakeSnippet(r.Text, pendingOptions),
                })) return;
            }
        }

        /// <summary>Script file — hits carry a line number.</summary>
        private void ScanScriptFile(string path)
        {
            // The Element domain covers names only, so script bodies are not searched for it.
            if (pendingOptions.Domain == EnumFindDomain.Element) return;
            string text = StudioFindCore.ReadScriptBody(path);
            if (String.IsNullOrEmpty(text)) return;
            // Each pair is a line number and a snippet; the line number becomes LineHint and is
            // shown as "[line] snippet" in the Content column.
            foreach (KeyValuePair<int, string> hit in StudioFindCore.LocateInText(text, pendingOptions))
            {
                if (!AddHit(new FindHit
                {
                    Nav = EnumFindNav.ScriptFile,
                    File = path,
                    Field = EnumFindField.Script,
                    ObjectName = "",
                    LineHint = hit.Key,
                    Snippet = hit.Value,
                })) return;
            }
        }

        /// <summary>Schedule script — hits are opened by Locate.</summary>
        private void ScanScheduleFile(string path)
        {
            // Works like ScanScriptFile, but reads the file with SafeReadAllText and gives the
            // hits Locate navigation instead of the script editor.
            if (pendingOptions.Domain == EnumFindDomain.Element) return;
            string text = StudioFindCore.SafeReadAllText(path);
            if (String.IsNullOrEmpty(text)) return;
            foreach (KeyValuePair<int, string> hit in StudioFindCore.LocateInText(text, pendingOptions))
            {
                if (!AddHit(new FindHit
                {
                    Nav = EnumFindNav.Locate,
                    File = path,
                    Field = EnumFindField.Script,
                    ObjectName = "",
                    LineHint = hit.Key,
                    Snippet = hit.Value,
                })) return;
            }
        }

        /// <summary>Generic text file (rptx etc.) — Locate lines.</summary>
        private void ScanOtherText(string path)
        {
            // Only the Text domain searches these files; Element and Script skip them entirely.
            if (pendingOptions.Domain != EnumFindDomain.Text) return;
            string text = StudioFindCore.SafeReadAllText(path);
            if (String.IsNullOrEmpty(text)) return;
            foreach (KeyValuePair<int, string> hit in StudioFindCore.LocateInText(text, pendingOptions))
            {
                if (!AddHit(new FindHit
                {
                    Nav = EnumFindNav.Locate,
                    File = path,
                    Field = EnumFindField.FileText,
                    ObjectName = "",
                    LineHint = hit.Key,
                    Snippet = hit.Value,
                })) return;
            }
        }

        /// <summary>
        /// The current-screen scan always passes "" as file, which shows as "(current screen)";
        /// ObjectName falls back to "" when the object or its objGeneral is null.
        /// </summary>
        private FindHit MakeObjectHit(ObjectExpand oe, string file, string text, EnumFindField field)
        {
            return new FindHit
            {
                Nav = EnumFindNav.Object,
                File = file,
                Field = field,
                ObjectName = (oe != null && oe.objGeneral != null) ? oe.objGeneral.sClassName : "",
                Snippet = StudioFindCore.MakeSnippet(text, pendingOptions),
                NavObj = oe,
            };
        }

        private FindHit FileNameHit(string path, FindFileKind kind, string fname)
        {
            // Navigation follows the file kind: GraphicModx opens as a module, ScriptCtl opens in
            // the script editor, and every other kind goes through Locate. A module name hit has
            // no ObjectName, so activating it just opens the module.
            EnumFindNav nav = kind == FindFileKind.GraphicModx ? EnumFindNav.Object :
                              kind == FindFileKind.ScriptCtl ? EnumFindNav.ScriptFile : EnumFindNav.Locate;
            return new FindHit
            {
                Nav = nav,
                File = path,
                Field = EnumFindField.FileName,
                ObjectName = "",
                Snippet = fname,
            };
        }

        private bool AddHit(FindHit hit)
        {
            // The check runs before Add, so at most MaxResults hits are ever stored; the hit that
            // meets the cap is discarded and marks the results as truncated.
            if (results.Count >= MaxResults)
            {
                truncated = true;
                return false;
            }
            results.Add(hit);
            return true;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Values outside 0–100 are ignored, because ProgressBar.Value throws when set
                // outside its range, which defaults to 0–100.
                if (isFormClosing) return;
                if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= 100)
                    progressBar.Value = e.ProgressPercentage;
            }
            catch { }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared before the closing check, so the flag is reset however the handler exits.
            isLoading = false;
            if (isFormClosing) return;

            try
            {
                buttonFind.Enabled = true;
                progressBar.Value = 0;

                // e.Error covers exceptions that escaped DoWork, and e.Result those that DoWork
                // caught itself; in both cases VirtualListSize stays 0, so any hits collected
                // before the error are not shown.
                if (e.Error != null)
                {
                    labelStatus.Text = L("검색 오류: ", "Search error: ", "查找错误：") + e.Error.Message;
                    return;
                }
                Exception ex = e.Result as Exception;
                if (ex != null)
                {
                    labelStatus.Text = L("검색 오류: ", "Search error: ", "查找错误：") + ex.Message;
                    return;
                }

                // The rows become visible only from this point; Invalidate makes the list request
                // the rows already on screen again.
                listResults.VirtualListSize = results.Count;
                listResults.Invalidate();

                string status;
                // For example, a capped run with two failed files shows "5000 match(es) (limit
                // reached — more exist)  /  2 file(s) failed".
                if (results.Count == 0)
                    status = L("일치 항목 없음", "No matches", "无匹配项");
                else
                    status = String.Format(
                        L("{0}건 발견", "{0} match(es)", "找到 {0} 项"), results.Count)
                        + (truncated ? L(" (상한 도달 — 더 있음)", " (limit reached — more exist)", " (已达上限)") : "");
                if (failedFiles.Count > 0)
                    status += "  /  " + String.Format(
                        L("{0}개 파일 스캔 실패", "{0} file(s) failed", "{0} 个文件扫描失败"), failedFiles.Count);
                labelStatus.Text = status;
            }
            catch (Exception ex2)
            {
                try { labelStatus.Text = L("결과 표시 오류: ", "Result display error: ", "结果显示错误：") + ex2.Message; }
                catch { }
            }
        }

        // =====================================================================
        //  Virtual mode retrieval — 5000 hits without per-item UI cost
        // =====================================================================

        private void listResults_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // The list view throws if e.Item is left null, so an index outside results gets a
                // blank row instead.
                if (e.ItemIndex < 0 || e.ItemIndex >= results.Count)
                {
                    e.Item = new ListViewItem("");      // placeholder
                    return;
                }
                FindHit h = results[e.ItemIndex];
                string screen = String.IsNullOrEmpty(h.File)
                    ? L("(현재 화면)", "(current screen)", "(当前画面)")
                    : SafeFileName(h.File);
                string content = h.LineHint > 0
                    ? String.Format("[{0}] {1}", h.LineHint, h.Snippet ?? "")
                    : (h.Snippet ?? "");
                ListViewItem item = new ListViewItem(screen);
                item.SubItems.Add(h.ObjectName ?? "");
                item.SubItems.Add(FieldLabel(h.Field));
                item.SubItems.Add(content);
                e.Item = item;
            }
            catch
            {
                e.Item = new ListViewItem("");
            }
        }

        private static string SafeFileName(string path)
        {
            // If the path cannot be parsed, the whole path is shown instead.
            try { return Path.GetFileName(path); }
            catch { return path ?? ""; }
        }

        /// <summary>Result activation: the hit's origin is resolved by its full path.</summary>
        private void listResults_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row is used.
                if (listResults.SelectedIndices.Count == 0) return;
                int i = listResults.SelectedIndices[0];
                // The index is checked again because a new search may have cleared results since
                // the row was selected.
                if (i < 0 || i >= results.Count) return;
                FindHit h = results[i];

                switch (h.Nav)
                {
                    case EnumFindNav.Object:
                        NavigateObject(h);
                        break;
                    case EnumFindNav.ScriptFile:
                        NavigateScriptFile(h);
                        break;
                    case EnumFindNav.Locate:
                        NavigateLocate(h);
                        break;
                }
            }
            catch (Exception ex)
            {
                try { labelStatus.Text = L("이동 실패: ", "Navigation failed: ", "跳转失败：") + ex.Message; }
                catch { }
            }
        }

        private void NavigateObject(FindHit h)
        {
            // Current-screen hits carry their ObjectExpand in NavObj, while project hits carry
            // only a file path and an object name.
            ObjectExpand oe = h.NavObj as ObjectExpand;
            FormEditGraphicFrame child;
            if (oe != null)
            {
                // Current-screen hits go back to the child that was captured when the search
                // began.
                child = formParent as FormEditGraphicFrame;   // origin = search-time screen
            }
            else
            {
                if (String.IsNullOrEmpty(h.File)) return;
                // The next line treats the active MDI child as the module just opened, so it
                // relies on OpenModule activating that module.
                SharedStudio.formMain.OpenModule(h.File);
                child = SharedStudio.formMain.ActiveMdiChild as FormEditGraphicFrame;
                if (!String.IsNullOrEmpty(h.ObjectName) && child != null && child.formChild != null)
                    oe = StudioFindCore.FindObjectByName(child.formChild.workThis.obj.groupRoot, h.ObjectName);
            }
            if (child == null || child.formChild == null) return;

            // A named object that FindObjectByName cannot find is reported as changed or removed;
            // a hit without a name just leaves the module open.
            if (oe == null)
            {
                if (!String.IsNullOrEmpty(h.ObjectName))
                    labelStatus.Text = L("요소가 변경/삭제됨: ", "Element changed/removed: ", "元素已变更/删除：") + h.ObjectName;
            }
            else
            {
                // The current selection is cleared, this object's bOnStudioSelected flag is set,
                // and the selection list is rebuilt before the display calls and the repaint.
                FormEditGraphic w = child.formChild;
                w.SelectListClear(w.workThis);
                oe.bOnStudioSelected = true;
                w.SelectListReMake();
                w.DisplayAfterSelectedChanged();
                w.SelectNodeClear();
                w.Invalidate();
            }
        }

        private void NavigateScriptFile(FindHit h)
        {
            if (!File.Exists(h.File)) return;
            // Opens either the external editor or a modal internal editor; a form shown with
            // ShowDialog is not disposed when it closes, so it is disposed here after it returns.
            if (FormScriptAlways.IsExternalScriptEditorKey())
            {
                FormScriptAlways.RunExternalScriptEditor(h.File);
            }
            else
            {
                FormScriptEditor editor = new FormScriptEditor();
                editor.SetScript(h.File);
                editor.ShowDialog();
                editor.Dispose();
            }
        }

        private void NavigateLocate(FindHit h)
        {
            if (!File.Exists(h.File)) return;
            string ext = Path.GetExtension(h.File);
            // The comparison ignores case, so ".RPTX" also opens as a report.
            if (String.Compare(ext, ".rptx", true) == 0)
            {
                SharedStudio.formMain.OpenReport(h.File);
            }
            else if (StudioFindCore.IsExecutableExtension(ext) || StudioFindCore.IsBinaryExtension(ext))
            {
                RevealInExplorer(h.File);
            }
            else
            {
                try { System.Diagnostics.Process.Start(h.File); }
                catch { RevealInExplorer(h.File); }
            }
        }

        private static void RevealInExplorer(string path)
        {
            // Explorer's /select option opens the folder that holds the file with the file
            // highlighted; the quotes keep paths that contain spaces intact.
            try { System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + path + "\""); }
            catch { }
        }

        // =====================================================================
        //  Keyboard / close
        // =====================================================================

        private void textQuery_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the same handler as the Find button, including its isLoading and
                // empty-query checks; SuppressKeyPress keeps the key from reaching the text box.
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    buttonFind_Click(sender, EventArgs.Empty);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    this.Close();
                }
            }
            catch { }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // CancelAsync only sets CancellationPending; the scan stops at its next check
                // between files.
                if (isLoading && worker != null) worker.CancelAsync();
                this.Close();
            }
            catch { }
        }

        private void FormFindInProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Set first, so that any ProgressChanged or RunWorkerCompleted still queued
                // returns early instead of updating controls that are being torn down.
                isFormClosing = true;
                if (isLoading && worker != null)
                    worker.CancelAsync();
            }
            catch { }
        }

        private void FormFindInProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The static field is declared in the designer half of the class; clearing it makes
            // the next Run create a new window instead of reusing a closed one.
            dialogInstance = null;
        }
    }
}
