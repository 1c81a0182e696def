using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Studio {
	/// <summary>
	/// Live menu search box installed into the Studio main menu bar.
	/// Type a keyword and every menu command whose text contains it is listed in a
	/// drop-down under the box; disabled commands are shown grayed and cannot be
	/// run, the others execute with a single click/Enter.
	/// The original menu is left untouched: this box is just another item at the
	/// far right of the menu bar.
	/// </summary>
	internal sealed class StudioMenuSearch
	{
		private sealed class MenuEntry
		{
			public ToolStripMenuItem Item;    // null for the disabled "no result" sentinel
			public string Title;
			public string Path;               // ancestor menu path, e.g. "Home > ..."
			public string Haystack;           // lower-cased title + path + aliases
			public bool Enabled;

			public static MenuEntry Sentinel(string text)
			{
				return new MenuEntry { Item = null, Title = text, Path = string.Empty, Enabled = false };
			}
		}

		private const int ItemHeight = 38;        // two lines (title + path)
		private const int MaxVisibleRows = 12;
		private const int MaxResults = 30;
		private const int MinDropWidth = 460;
		private const int BoxWidth = 200;

		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
		private const int EM_SETMARGINS = 0xD3;
		private const int EC_RIGHTMARGIN = 0x02;
		private const int ClearButtonWidth = 18;

		private static readonly Color TitleColor = Color.FromArgb(28, 28, 28);
		private static readonly Color PathColor = Color.FromArgb(105, 105, 105);

		// Common synonyms so a search finds menus stored under a different
		// name in the app's language, e.g. typing "alarm" finds 경보 설정.
		private static readonly List<KeyValuePair<string[], string>> AliasMap =
			new List<KeyValuePair<string[], string>>
		{
			Pair(new string[] { "경보","알람","alarm","alert" },  "alarm alert 경보 알람 경고"),
			Pair(new string[] { "스크립트","script","매크로","macro" },  "script macro 스크립트 매크로"),
			Pair(new string[] { "데이터베이스","database","db연결" }, "database db 디비 데이터베이스 연결"),
			Pair(new string[] { "리포트","report","보고서" }, "report 보고서 리포트"),
			Pair(new string[] { "태그","tag" }, "tag 태그"),
			Pair(new string[] { "통신","communication","comm","포트","port" }, "communication comm 통신 포트 port"),
			Pair(new string[] { "라이브러리","library" }, "library 라이브러리"),
			Pair(new string[] { "웹","web" }, "web 웹 webserver"),
			Pair(new string[] { "스케줄","스케쥴","schedule" }, "schedule 스케줄 예약"),
			Pair(new string[] { "사용자","user","계정","account" }, "user account 사용자 계정"),
			Pair(new string[] { "레시피","recipe" }, "recipe 레시피"),
			Pair(new string[] { "백업","backup" }, "backup 백업"),
			Pair(new string[] { "그래픽","graphic","화면","screen" }, "graphic screen 그래픽 화면"),
			Pair(new string[] { "애니메이션","animation" }, "animation 애니메이션"),
			Pair(new string[] { "레이어","layer" }, "layer 레이어"),
			Pair(new string[] { "설정","환경","config","setup","option","옵션","preference" }, "config setup settings option 설정 환경설정 옵션"),
			Pair(new string[] { "열기","open" }, "open 열기"),
			Pair(new string[] { "저장","save" }, "save 저장"),
			Pair(new string[] { "인쇄","print" }, "print 인쇄"),
			Pair(new string[] { "도움말","help" }, "help 도움말"),
			Pair(new string[] { "mqtt" }, "mqtt 통신 메시지"),
			Pair(new string[] { "opc" }, "opc 통신"),
			Pair(new string[] { "bacnet" }, "bacnet 통신"),
		};

		private static KeyValuePair<string[], string> Pair(string[] triggers, string alias)
		{
			return new KeyValuePair<string[], string>(triggers, alias);
		}

		private readonly Form owner;
		private readonly MenuStrip menu;
		private ToolStripControlHost searchHostItem;
		private TextBox searchText;

		// Placeholder ("hint") state. The hint is real text written into the
		// box in gray while it is not focused; the flag tells it apart from a
		// real query.
		private bool hintShown;
		// Set while the text is changed programmatically so
		// SearchBox_TextChanged does not treat it as a real query.
		private bool suppressTextChanged;
		private Label clearButton;

		private ToolStripDropDown dropDown;
		private ToolStripControlHost host;
		private ListBox resultList;
		private readonly List<MenuEntry> shown = new List<MenuEntry>();
		private Font pathFont;

		// Built lazily the first time the box is focused; rebuilt every focus so
		// dynamically added/removed menus (library, recipe lists) stay current.
		private List<MenuEntry> index;

		public StudioMenuSearch(Form owner, MenuStrip menu)
		{
			this.owner = owner;
			this.menu = menu;
		}

		private string HintText { get { return IsKorean() ? "메뉴 검색(Ctrl+P)" : "Search menus(Ctrl+P)"; } }
		private string PromptText { get { return IsKorean() ? "메뉴 이름을 입력하세요..." : "Type to search menus..."; } }

		/// <summary>Add the search box to the right end of the menu bar.</summary>
		public void Install()
		{
			if (menu == null || searchHostItem != null) return;

			// A hosted TextBox subclass with its own clipboard shortcuts;
			// clicking into it removes the hint text.
			searchText = new SearchTextBox();
			searchText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			searchText.Font = SystemFonts.MenuFont;
			searchText.BackColor = Color.White; // contrasts against the light WhiteSmoke menu strip
			searchText.ForeColor = TitleColor;
			searchText.Width = BoxWidth;
			searchText.TextChanged += SearchBox_TextChanged;
			searchText.KeyDown += SearchBox_KeyDown;
			searchText.Enter += SearchBox_Enter;
			searchText.LostFocus += SearchBox_LostFocus;
			searchText.MouseDown += SearchBox_MouseDown;

			int boxHeight = Math.Max(21, searchText.PreferredHeight);

			clearButton = new Label();
			clearButton.Text = "✕";
			clearButton.AutoSize = false;
			// The button is at least 12 pixels tall (MaxVisibleRows), otherwise 4 pixels shorter
			// than the box.
			clearButton.Size = new Size(ClearButtonWidth, Math.Max(MaxVisibleRows, boxHeight - 4));
			clearButton.TextAlign = ContentAlignment.MiddleCenter;
			clearButton.Font = SystemFonts.MenuFont;
			clearButton.ForeColor = SystemColors.GrayText;
			clearButton.BackColor = searchText.BackColor;
			clearButton.Cursor = Cursors.Hand;
			clearButton.Visible = false;
			clearButton.Click += ClearButton_Click;
			searchText.Controls.Add(clearButton);

			// EM_SETMARGINS can only be applied once the handle exists;
			// HandleCreated also fires whenever the handle is recreated.
			searchText.HandleCreated += delegate {
				ApplyRightMargin();
			};
			searchText.Resize += delegate { PositionClearButton(); };

			searchHostItem = new ToolStripControlHost(searchText, "studioMenuSearchBox");
			searchHostItem.AutoSize = false;
			searchHostItem.Size = new Size(BoxWidth, boxHeight);
			searchHostItem.Alignment = ToolStripItemAlignment.Right; // park at the far right
			searchHostItem.Margin = new Padding(2, 1, 8, 1);
			searchHostItem.ToolTipText = IsKorean() ? "메뉴 검색 (Ctrl+P)" : "Search menus (Ctrl+P)";
			menu.Items.Add(searchHostItem);

			ShowHint();

			pathFont = new Font(SystemFonts.MenuFont.FontFamily, SystemFonts.MenuFont.Size - 1.0f);

			resultList = new ListBox();
			resultList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resultList.IntegralHeight = false;
			resultList.DrawMode = DrawMode.OwnerDrawFixed;
			resultList.ItemHeight = ItemHeight;
			resultList.Font = SystemFonts.MenuFont;
			resultList.BackColor = SystemColors.Window;
			resultList.DrawItem += ResultList_DrawItem;
			resultList.MouseClick += ResultList_MouseClick;
			resultList.MouseMove += ResultList_MouseMove;

			host = new ToolStripControlHost(resultList);
			host.AutoSize = false;
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;

			dropDown = new ToolStripDropDown();
			// With AutoClose off the list stays open while the box keeps focus; closing is handled
			// by HideResults from the focus, Escape and execute paths.
			dropDown.AutoClose = false; // keep open while the user types
			dropDown.AutoSize = true;
			dropDown.DropShadowEnabled = true;
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Add(host);
		}

		/// <summary>Ctrl+P entry point: open the results and move the caret in.</summary>
		public void FocusSearchBox()
		{
			if (searchText == null) return;
			// Setting index to null forces a rebuild, so menu items added since the last search
			// are found.
			index = null;
			HideHint();
			searchText.Focus();
			searchText.SelectAll();
			UpdateResults();
		}

		private void ShowHint()
		{
			if (searchText == null || hintShown) return;
			if (searchText.Focused) return; // hint only while not being typed into
			suppressTextChanged = true;
			searchText.Text = HintText; // written into the box, drawn gray
			searchText.ForeColor = SystemColors.GrayText;
			suppressTextChanged = false;
			hintShown = true;
			UpdateClearButton();
		}

		private void HideHint()
		{
			if (!hintShown) return;
			suppressTextChanged = true;
			searchText.Text = string.Empty;
			searchText.ForeColor = TitleColor;
			suppressTextChanged = false;
			hintShown = false;
			UpdateClearButton();
		}

		private void SearchBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (hintShown) HideHint();
		}

		/// <summary>Shown only when a real query is typed — clicking it
		/// clears the box and refocuses it.</summary>
		private void UpdateClearButton()
		{
			if (clearButton == null) return;
			bool show = !hintShown && searchText != null && searchText.TextLength > 0;
			if (clearButton.Visible != show) clearButton.Visible = show;
		}

		/// <summary>Right-inset the editable text by the width of the clear
		/// button (EM_SETMARGINS, right margin only) so typed text never
		/// runs under it.</summary>
		private void ApplyRightMargin()
		{
			if (searchText == null || !searchText.IsHandleCreated) return;
			int right = ClearButtonWidth + 2; // small gap between text end and the ✕
			// EM_SETMARGINS takes the right margin in the high word of lParam, hence the shift by
			// 16; wParam EC_RIGHTMARGIN leaves the left margin as it is.
			SendMessage(searchText.Handle, EM_SETMARGINS, new IntPtr(EC_RIGHTMARGIN), new IntPtr(right << 16));
			PositionClearButton();
		}

		private void PositionClearButton()
		{
			if (clearButton == null || searchText == null) return;
			clearButton.Location = new Point(Math.Max(0, searchText.ClientSize.Width - ClearButtonWidth - 1), Math.Max(0, (searchText.ClientSize.Height - clearButton.Height) / 2));
		}

		private void ClearButton_Click(object sender, EventArgs e)
		{
			if (searchText == null) return;
			HideHint();
			searchText.Clear();
			searchText.Focus();
			UpdateResults();
		}

		// The caption is a real visible placeholder (ShowHint), not empty,
		// so box state can't be inferred from `searchText.Text.Length == 0`
		// anymore — every place that wants the real (placeholder-free)
		// query string must go through here instead.
		private string CurrentQuery()
		{
			// While the hint is shown the box text is the hint itself, so it must read as an empty
			// query.
			if (searchText == null || hintShown) return string.Empty;
			return (searchText.Text ?? string.Empty).Trim();
		}

		private void SearchBox_Enter(object sender, EventArgs e)
		{
			index = null; // refresh the menu index at the start of a search
			HideHint();
		}

		private void SearchBox_TextChanged(object sender, EventArgs e)
		{
			if (suppressTextChanged) return; // synthetic hint/restore, not a real query
			UpdateClearButton();
			UpdateResults();
		}

		private void SearchBox_LostFocus(object sender, EventArgs e)
		{
			if (owner == null || owner.IsDisposed) return;
			// Defer one beat: clicking a result temporarily moves focus to the
			// drop-down, and we must not close it before the click is handled.
			owner.BeginInvoke((MethodInvoker)delegate {
				if (resultList != null && resultList.Focused) return;
				if (searchText != null && searchText.Focused) return;
				HideResults();
				// The box is empty here unless the user typed and then left, so a typed query
				// stays visible and only an empty box gets its hint back.
				if (searchText != null && searchText.Text.Length == 0) ShowHint();
			});
		}

		private void SearchBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Clear the hint before handling a real keystroke so it never
			// prefixes the first character typed. A bare modifier key press
			// must not count as "typing into the box".
			if (hintShown && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu) HideHint();

			switch (e.KeyCode) {
			case Keys.Down:
				MoveSelection(1);
				e.SuppressKeyPress = e.Handled = true;
				break;
			case Keys.Up:
				MoveSelection(-1);
				e.SuppressKeyPress = e.Handled = true;
				break;
			case Keys.Return:
				ExecuteSelected();
				e.SuppressKeyPress = e.Handled = true;
				break;
			case Keys.Escape:
				// The first Escape only closes the list; a second Escape clears the typed query.
				if (IsDropVisible()) HideResults();
				else if (searchText != null) searchText.Text = string.Empty;
				e.SuppressKeyPress = e.Handled = true;
				break;
			}
		}

		private void MoveSelection(int delta)
		{
			if (!IsDropVisible() || resultList.Items.Count == 0) return;
			int count = resultList.Items.Count;
			int next = resultList.SelectedIndex;
			// With no selection, Down starts at the first row and Up at the last; otherwise the
			// double modulo wraps both ways, e.g. index 0 with delta -1 and 5 rows gives
			// ((0-1)%5+5)%5 = 4.
			if (next < 0) next = delta > 0 ? 0 : count - 1;
			else next = ((next + delta) % count + count) % count;
			// Skip rows without a command: keep walking until we land on a real command
			for (int guard = 0; guard < count; guard++) {
				MenuEntry maybe = resultList.Items[next] as MenuEntry;
				if (maybe != null && maybe.Item != null) break;
				next = ((next + delta) % count + count) % count;
			}
			MenuEntry selected = resultList.Items[next] as MenuEntry;
			// The selection changes only if the walk landed on a real command; otherwise the
			// previous selection stays.
			if (selected != null && selected.Item != null)
				resultList.SelectedIndex = next;
		}

		private void ResultList_MouseMove(object sender, MouseEventArgs e)
		{
			int i = resultList.IndexFromPoint(e.Location);
			if (i >= 0 && i < resultList.Items.Count && i != resultList.SelectedIndex) {
				MenuEntry maybe = resultList.Items[i] as MenuEntry;
				if (maybe != null && maybe.Item != null) resultList.SelectedIndex = i;
			}
		}

		private void ResultList_MouseClick(object sender, MouseEventArgs e)
		{
			int i = resultList.IndexFromPoint(e.Location);
			if (i < 0) return;
			MenuEntry maybe = resultList.Items[i] as MenuEntry;
			if (maybe == null || maybe.Item == null) return; // no-result row
			resultList.SelectedIndex = i;
			ExecuteSelected();
		}

		private void ExecuteSelected()
		{
			if (!IsDropVisible()) return;
			MenuEntry entry = resultList.SelectedItem as MenuEntry;
			if (entry == null || entry.Item == null) return;
			if (!entry.Item.Enabled) return;

			HideResults();
			if (searchText != null) {
				// Clearing the text must not raise TextChanged, or UpdateResults would reopen the
				// drop-down that was just closed.
				suppressTextChanged = true;
				searchText.Text = string.Empty;
				suppressTextChanged = false;
				if (!searchText.Focused) ShowHint();
			}
			ToolStripMenuItem target = entry.Item;
			// The click is posted rather than run inline so the drop-down is closed and the box
			// reset before the command runs, which may open dialogs or rebuild menus.
			owner.BeginInvoke((MethodInvoker)delegate { target.PerformClick(); });
		}

		private void UpdateResults()
		{
			if (searchText == null) return;
			string query = CurrentQuery();
			if (query.Length == 0) {
				// An empty query keeps a prompt row open while the box has focus, and closes the
				// list once focus has left.
				if (searchText.Focused) ShowSingleRow(PromptText);
				else HideResults();
				return;
			}

			EnsureIndex();
			BuildMatches(query);

			if (shown.Count == 0) {
				ShowSingleRow(IsKorean() ? "검색 결과 없음" : "No matching menu");
				return;
			}

			resultList.BeginUpdate();
			resultList.Items.Clear();
			foreach (MenuEntry entry in shown) {
				MenuEntry local = entry;
				resultList.Items.Add(local);
			}
			resultList.EndUpdate();

			int rows = Math.Max(1, Math.Min(resultList.Items.Count, MaxVisibleRows));
			SizeDropDown(rows);
			// The first real command is preselected, so Enter right after typing runs the best
			// match.
			resultList.SelectedIndex = -1;
			for (int i = 0; i < resultList.Items.Count; i++) {
				MenuEntry maybe = resultList.Items[i] as MenuEntry;
				if (maybe != null && maybe.Item != null) { resultList.SelectedIndex = i; break; }
			}
			ShowResults();
		}

		private void ShowSingleRow(string text)
		{
			resultList.BeginUpdate();
			resultList.Items.Clear();
			resultList.Items.Add(MenuEntry.Sentinel(text));
			resultList.EndUpdate();
			resultList.SelectedIndex = -1;
			SizeDropDown(1);
			ShowResults();
		}

		private void SizeDropDown(int rows)
		{
			// The drop-down is at least MinDropWidth (460) wide, wider than the 200-pixel box, so
			// long menu paths have room.
			int width = Math.Max(MinDropWidth, BoxWidth);
			// The extra 2 pixels leave room for the list's edge; e.g. 12 rows take 12 * 38 + 2 =
			// 458 pixels.
			Size size = new Size(width, rows * ItemHeight + 2);
			resultList.Size = size;
			host.Size = size;
		}

		private void ShowResults()
		{
			// An already open drop-down is left in place; only its contents and size were changed.
			if (IsDropVisible()) return;
			int width = Math.Max(MinDropWidth, BoxWidth);
			// Drop below the menu bar, shifted left if needed so it never
			// runs past the right edge of the menu bar.
			int x = searchHostItem != null ? searchHostItem.Bounds.Left : 0;
			// If the list would run past the right end of the menu bar, it is moved left, but
			// never past the bar's left edge.
			if (x + width > menu.Width) x = Math.Max(0, menu.Width - width);
			dropDown.Show(menu, new Point(x, menu.Height));
		}

		private void HideResults()
		{
			if (dropDown != null && dropDown.Visible) dropDown.Close();
		}

		private bool IsDropVisible()
		{
			return dropDown != null && dropDown.Visible;
		}

		// ----- building the searchable command list ------------------------

		private void EnsureIndex()
		{
			// The index is reset to null on every focus, so each search session re-reads the
			// current menu tree once.
			if (index != null) return;
			index = new List<MenuEntry>();
			foreach (ToolStripItem top in menu.Items) {
				// The search box lives in the same item list and must not index itself.
				if (object.ReferenceEquals(top, searchHostItem)) continue;
				Collect(top as ToolStripMenuItem, "");
			}
		}

		private void Collect(ToolStripMenuItem item, string parentPath)
		{
			// Hidden items (Available false) and non-menu items such as separators are skipped
			// along with their whole subtree.
			if (item == null || !item.Available) return;
			string title = Clean(item.Text);
			bool hasChildren = item.DropDownItems.Count > 0;

			// Items with children are only path segments; only leaf items become runnable entries,
			// so submenu headers never appear as results.
			if (hasChildren) {
				// Top-level items start the path without a separator, e.g. "Home", then "Home >
				// Tools".
				string path = string.IsNullOrEmpty(parentPath) ? title : parentPath + " > " + title;
				foreach (ToolStripItem child in item.DropDownItems) Collect(child as ToolStripMenuItem, path);
				return;
			}

			if (string.IsNullOrEmpty(title) || title.Trim().Length == 0) return;
			MenuEntry entry = new MenuEntry();
			entry.Item = item;
			entry.Title = title;
			entry.Path = parentPath;
			entry.Enabled = item.Enabled;
			string aliases = BuildAliases(title, parentPath);
			entry.Haystack = (title + " " + parentPath + " " + aliases).ToLowerInvariant();
			index.Add(entry);
		}

		private void BuildMatches(string query)
		{
			shown.Clear();
			string q = query.ToLowerInvariant();
			string[] tokens = q.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

			List<Scored> scored = new List<Scored>();
			foreach (MenuEntry entry in index) {
				int score = Score(entry, q, tokens);
				if (score > 0) {
					Scored s = new Scored();
					s.Entry = entry;
					s.Score = score;
					scored.Add(s);
				}
			}

			scored.Sort(delegate(Scored a, Scored b) {
				// Higher score first; ties put the shorter title first, so "Save" ranks above
				// "Save As" at equal score.
				if (a.Score != b.Score) return b.Score - a.Score; // best match first
				return a.Entry.Title.Length - b.Entry.Title.Length;
			});

			// At most MaxResults (30) entries are kept; the list scrolls past MaxVisibleRows (12).
			int n = Math.Min(MaxResults, scored.Count);
			for (int i = 0; i < n; i++) shown.Add(scored[i].Entry);
		}

		private struct Scored
		{
			public MenuEntry Entry;
			public int Score;
		}

		private static int Score(MenuEntry e, string q, string[] tokens)
		{
			string title = e.Title.ToLowerInvariant();
			int score;
			// Ranking tiers: exact title 1000, title prefix 820, title substring 640, and
			// otherwise all tokens found in title, path or aliases 320 (+40 when the whole query
			// is in the path). A disabled command loses 50, which never pulls it below the next
			// tier.
			if (title == q) score = 1000;
			else if (title.StartsWith(q)) score = 820;
			else if (title.Contains(q)) score = 640;
			else {
				bool all = true;
				// Every token must appear somewhere in the haystack; the order of tokens does not
				// matter.
				foreach (string token in tokens) if (!e.Haystack.Contains(token)) { all = false; break; }
				if (!all) return 0;
				score = 320;
				if (e.Path.ToLowerInvariant().Contains(q)) score += 40;
			}
			if (!e.Enabled) score -= 50;
			return score;
		}

		private static string Clean(string text)
		{
			if (string.IsNullOrEmpty(text)) return string.Empty;
			// strip accelerator markers ("&&" is an escaped literal "&")
			string stripped = text.Replace("&&", "\u0001").Replace("&", string.Empty).Replace("\u0001", "&");
			// Trailing dots, ellipsis and spaces are trimmed so "Open..." matches and ranks as
			// "Open".
			return stripped.TrimEnd(new char[] { '.', '…', ' ' }).Trim();
		}

		private static string BuildAliases(string title, string path)
		{
			string combined = (title + " " + path).ToLowerInvariant();
			StringBuilder aliases = new StringBuilder();
			foreach (KeyValuePair<string[], string> group in AliasMap) {
				foreach (string trigger in group.Key) {
					// Only the first matching trigger in a group appends the alias text, so each
					// group adds its words at most once.
					if (combined.Contains(trigger)) {
						aliases.Append(' ').Append(group.Value);
						break;
					}
				}
			}
			return aliases.ToString();
		}

		// ----- owner draw: command on the left, parent menu path under it ---

		private void ResultList_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= resultList.Items.Count) { e.DrawBackground(); return; }
			MenuEntry entry = resultList.Items[e.Index] as MenuEntry;
			// Sentinel rows never draw as selected, even when the ListBox reports them selected.
			bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected && entry != null && entry.Item != null;

			using (SolidBrush back = new SolidBrush(selected ? SystemColors.Highlight : SystemColors.Window))
				e.Graphics.FillRectangle(back, e.Bounds);
			if (entry == null) return;

			Rectangle bounds = e.Bounds;
			bounds.Inflate(-8, 0);

			if (entry.Item == null) {
				// "no result" sentinel row
				Rectangle rect = e.Bounds;
				rect.Inflate(-8, 0);
				TextRenderer.DrawText(e.Graphics, entry.Title, resultList.Font, rect, SystemColors.GrayText, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
				return;
			}

			Color titleColor = selected ? SystemColors.HighlightText : (entry.Enabled ? TitleColor : SystemColors.GrayText);
			Color pathColor = selected ? Color.FromArgb(230, 230, 235) : PathColor;
			string disabledSuffix = entry.Enabled
				? entry.Title
				: entry.Title + (IsKorean() ? "  (사용 불가)" : "  (disabled)");

			Rectangle titleRect = new Rectangle(bounds.Left, bounds.Top + 4, bounds.Width, resultList.Font.Height + 2);
			TextRenderer.DrawText(e.Graphics, disabledSuffix, resultList.Font, titleRect, titleColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

			if (!string.IsNullOrEmpty(entry.Path)) {
				Rectangle pathRect = new Rectangle(bounds.Left, titleRect.Bottom, bounds.Width, pathFont.Height + 2);
				TextRenderer.DrawText(e.Graphics, entry.Path, pathFont, pathRect, pathColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
		}

		private static bool IsKorean()
		{
			// If the language check throws, the Korean texts are used.
			try { return NetTools.Tools.IsLangKorean(); }
			catch { return true; }
		}

		/// <summary>Search-box TextBox that handles the clipboard shortcuts
		/// (Ctrl+C/X/V/A) and Delete itself in ProcessCmdKey while focused,
		/// instead of relying on the inherited defaults.</summary>
		private sealed class SearchTextBox : TextBox
		{
			protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
			{
				if (this.Focused) {
					switch (keyData) {
						case Keys.Control | Keys.C: this.Copy(); return true;
						case Keys.Control | Keys.X: this.Cut(); return true;
						case Keys.Control | Keys.V: this.Paste(); return true;
						case Keys.Control | Keys.A: this.SelectAll(); return true;
						case Keys.Delete:
							if (this.SelectionLength > 0) this.SelectedText = string.Empty;
							else if (this.SelectionStart < this.TextLength) {
								int pos = this.SelectionStart;
								// Delete without a selection removes the character after the caret
								// and then puts the caret back, because setting Text moves it.
								this.Text = this.Text.Remove(pos, 1);
								this.SelectionStart = pos;
							}
							return true;
						// Ctrl+B / Ctrl+W would otherwise bubble up to the
						// app's global shortcut handling; swallow them while
						// typing here.
						case Keys.Control | Keys.B: return true;
						case Keys.Control | Keys.W: return true;
					}
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}
	}
}
