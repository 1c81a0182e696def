/*
 * Edits the settings of a date/time picker object on a borderless form. SetObjectArgs loads an
 * ObjectArgsDateTimePicker into the controls, and GetObjectArgs writes the controls back onto
 * Tools.CopyObject of a given object. The constructor has a fixed order: it builds the controls,
 * fills the combos with English items and default selections, relabels everything for the OS
 * language, then attaches tooltips. Change handlers call UpdateModeState, UpdateMaxSpanState and
 * UpdateBoundsState, which enable, disable, show or hide controls so the panel matches the chosen
 * mode, time input, span mode and range basis. The maximum span is stored as seconds: -1 means
 * default, 0 means unlimited, and a positive value is a custom span split into a count and a unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GraphicModule;
using NetTools;

namespace Studio.Property
{
    /// <summary>
    /// 날짜/시간 선택 컨트롤의 프로퍼티 패널.
    /// 모드/형식/시간 입력/테마/아이콘, 범위(고정 날짜 또는 최근 N단위)와 최대 기간, 시작/종료 태그를 설정한다.
    /// 한/일/중/베트남/러시아/영어 다국어를 지원한다(OS 언어 기준).
    /// </summary>
    public class PropertyPageObjectDateTimePicker : Form
    {
        // ------------------------------------------------------------ 생성자

        public PropertyPageObjectDateTimePicker()
        {
            InitializeComponent();
            // InitializeItems must run before ApplyLocalization, because SetComboItems keeps each
            // combo's selected index when it swaps the item texts, so the defaults chosen here
            // survive the language switch.
            InitializeItems();
            ApplyLocalization();
            InitializeTooltips();
        }

        // ----------------------------------------------------- 데이터 I/O

        public void SetObjectArgs(ObjectArgsDateTimePicker args)
        {
            // A null argument loads the defaults of a freshly constructed
            // ObjectArgsDateTimePicker.
            ObjectArgsDateTimePicker src = (args != null) ? args : new ObjectArgsDateTimePicker();

            // Only EnumDtpMode.Range selects Range, and every other mode value shows as Single.
            radioModeRange.Checked = (src.Mode == EnumDtpMode.Range);
            radioModeInstant.Checked = !radioModeRange.Checked;
            comboBoxFormat.Text = src.Format ?? "yyyy-MM-dd HH:mm:ss";
            // The cast relies on EnumDtpTimeInput following the item order Numpad, None;
            // SetComboIndex turns an out-of-range value into index 0.
            SetComboIndex(comboBoxTimeInput, (int)src.TimeInput);
            comboBoxTheme.SelectedIndex = (src.nVisualTheme == EnumDtpVisualTheme.DARK) ? 1 : 0;
            // Only RIGHT counts as shown, so any other icon position appears as Hide and is later
            // saved as NONE.
            radioIconShow.Checked = (src.IconPosition == EnumDtpIconPosition.RIGHT);
            radioIconHide.Checked = !radioIconShow.Checked;
            // The date pad can be hidden only when some time input exists, which is the same rule
            // GetObjectArgs and UpdateModeState apply.
            checkBoxHideDatePad.Checked = src.HideDatePad && (src.TimeInput != EnumDtpTimeInput.NONE);
            comboBoxBoundsMode.SelectedIndex = (int)src.BoundsMode;
            dateTimePickerMin.Value = src.MinDate;
            dateTimePickerMax.Value = src.MaxDate;
            // Clamped to numericRecent's 1..999 range before assignment, since NumericUpDown
            // rejects values outside it; for example, 0 loads as 1.
            numericRecent.Value = ClampRecent(src.RecentAmount);
            comboBoxRecentUnit.SelectedIndex = (int)src.RecentUnit;
            // LoadMaxSpan sets the span mode, the count and the unit together from the stored
            // seconds.
            LoadMaxSpan(src.MaxSpanSeconds);
            textBoxStartTag.Text = src.StartTag ?? "";
            textBoxEndTag.Text = src.EndTag ?? "";

            // This runs once all values are in place, because handlers fired by the assignments
            // above saw a half-loaded panel, for example the mode radios changing before the time
            // input was set.
            UpdateModeState();
            UpdateBoundsState();
        }

        public ObjectArgsDateTimePicker GetObjectArgs(ObjectArgsDateTimePicker org)
        {
            // Starts from Tools.CopyObject(org) rather than a new instance, so properties this
            // panel does not show come from that result, and only the properties assigned below
            // are overwritten.
            ObjectArgsDateTimePicker src = (org != null)
                ? (ObjectArgsDateTimePicker)Tools.CopyObject(org)
                : new ObjectArgsDateTimePicker();

            src.Mode = radioModeRange.Checked ? EnumDtpMode.Range : EnumDtpMode.Instant;
            // An empty typed format falls back to the default pattern, matching the null fallback
            // in SetObjectArgs.
            src.Format = comboBoxFormat.Text.Length > 0 ? comboBoxFormat.Text : "yyyy-MM-dd HH:mm:ss";
            // Math.Max(0, ...) maps a missing selection (-1) to the first entry; the same guard is
            // used for the bounds mode and the recent unit.
            src.TimeInput = (EnumDtpTimeInput)Math.Max(0, comboBoxTimeInput.SelectedIndex);
            src.nVisualTheme = (comboBoxTheme.SelectedIndex == 1) ? EnumDtpVisualTheme.DARK : EnumDtpVisualTheme.LIGHT;
            src.IconPosition = radioIconShow.Checked ? EnumDtpIconPosition.RIGHT : EnumDtpIconPosition.NONE;
            src.HideDatePad = checkBoxHideDatePad.Checked && (src.TimeInput != EnumDtpTimeInput.NONE);
            src.BoundsMode = (EnumDtpBoundsMode)Math.Max(0, comboBoxBoundsMode.SelectedIndex);
            src.MinDate = dateTimePickerMin.Value;
            src.MaxDate = dateTimePickerMax.Value;
            // A maximum earlier than the minimum is raised to equal it, so the saved fixed window
            // is never inverted; a Max one hour before Min is saved equal to Min.
            if (src.MaxDate < src.MinDate) src.MaxDate = src.MinDate;
            src.RecentAmount = (int)numericRecent.Value;
            src.RecentUnit = (EnumDtpBoundsUnit)Math.Max(0, comboBoxRecentUnit.SelectedIndex);
            // The span is composed even in Single mode, where its controls are disabled, so the
            // last chosen span mode is still saved.
            src.MaxSpanSeconds = ComposeMaxSpan();
            // Tags are trimmed, so a value of only spaces is saved as an empty string.
            src.StartTag = textBoxStartTag.Text.Trim();
            src.EndTag = textBoxEndTag.Text.Trim();

            return src;
        }

        // ------------------------------------------------- InitializeComponent

        private void InitializeComponent()
        {
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.panelMode = new System.Windows.Forms.Panel();
            this.radioModeInstant = new System.Windows.Forms.RadioButton();
            this.radioModeRange = new System.Windows.Forms.RadioButton();
            this.labelFormat = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeInput = new System.Windows.Forms.Label();
            this.comboBoxTimeInput = new System.Windows.Forms.ComboBox();
            this.labelTheme = new System.Windows.Forms.Label();
            this.comboBoxTheme = new System.Windows.Forms.ComboBox();
            this.labelIconPosition = new System.Windows.Forms.Label();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.radioIconShow = new System.Windows.Forms.RadioButton();
            this.radioIconHide = new System.Windows.Forms.RadioButton();
            this.checkBoxHideDatePad = new System.Windows.Forms.CheckBox();
            this.groupBoxBounds = new System.Windows.Forms.GroupBox();
            this.labelBoundsMode = new System.Windows.Forms.Label();
            this.comboBoxBoundsMode = new System.Windows.Forms.ComboBox();
            this.labelMinDate = new System.Windows.Forms.Label();
            this.dateTimePickerMin = new GraphicModule.DateTimePickerField();
            this.labelMaxDate = new System.Windows.Forms.Label();
            this.dateTimePickerMax = new GraphicModule.DateTimePickerField();
            this.labelRecent = new System.Windows.Forms.Label();
            this.numericRecent = new System.Windows.Forms.NumericUpDown();
            this.comboBoxRecentUnit = new System.Windows.Forms.ComboBox();
            this.labelMaxSpan = new System.Windows.Forms.Label();
            this.comboBoxMaxSpanMode = new System.Windows.Forms.ComboBox();
            this.numericMaxSpan = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMaxSpanUnit = new System.Windows.Forms.ComboBox();
            this.groupBoxRange = new System.Windows.Forms.GroupBox();
            this.labelStartTag = new System.Windows.Forms.Label();
            this.textBoxStartTag = new System.Windows.Forms.TextBox();
            this.buttonStartTag = new System.Windows.Forms.Button();
            this.labelEndTag = new System.Windows.Forms.Label();
            this.textBoxEndTag = new System.Windows.Forms.TextBox();
            this.buttonEndTag = new System.Windows.Forms.Button();

            this.groupBoxMain.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.panelIcon.SuspendLayout();
            this.groupBoxBounds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRecent)).BeginInit();
            this.groupBoxRange.SuspendLayout();
            this.SuspendLayout();

            // ----- 표시 그룹 -----
            this.groupBoxMain.Text = "Display";
            this.groupBoxMain.Location = new System.Drawing.Point(8, 8);
            this.groupBoxMain.Size = new System.Drawing.Size(430, 150);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            this.groupBoxMain.Controls.Add(this.labelMode);
            this.groupBoxMain.Controls.Add(this.panelMode);
            this.groupBoxMain.Controls.Add(this.labelTheme);
            this.groupBoxMain.Controls.Add(this.comboBoxTheme);
            this.groupBoxMain.Controls.Add(this.labelFormat);
            this.groupBoxMain.Controls.Add(this.comboBoxFormat);
            this.groupBoxMain.Controls.Add(this.labelTimeInput);
            this.groupBoxMain.Controls.Add(this.comboBoxTimeInput);
            this.groupBoxMain.Controls.Add(this.labelIconPosition);
            this.groupBoxMain.Controls.Add(this.panelIcon);
            this.groupBoxMain.Controls.Add(this.checkBoxHideDatePad);

            this.labelMode.Text = "Mode";
            this.labelMode.Location = new System.Drawing.Point(14, 26);
            this.labelMode.Size = new System.Drawing.Size(88, 20);
            this.panelMode.Controls.Add(this.radioModeInstant);
            this.panelMode.Controls.Add(this.radioModeRange);
            this.panelMode.Location = new System.Drawing.Point(106, 22);
            this.panelMode.Size = new System.Drawing.Size(130, 26);
            this.radioModeInstant.Text = "Single";
            this.radioModeInstant.Location = new System.Drawing.Point(2, 2);
            this.radioModeInstant.Size = new System.Drawing.Size(62, 22);
            this.radioModeInstant.TabIndex = 0;
            this.radioModeInstant.CheckedChanged += new System.EventHandler(this.mode_CheckedChanged);
            this.radioModeRange.Text = "Range";
            this.radioModeRange.Location = new System.Drawing.Point(66, 2);
            this.radioModeRange.Size = new System.Drawing.Size(62, 22);
            this.radioModeRange.TabIndex = 1;
            this.radioModeRange.CheckedChanged += new System.EventHandler(this.mode_CheckedChanged);

            this.labelTheme.Text = "Popup theme";
            this.labelTheme.Location = new System.Drawing.Point(244, 26);
            this.labelTheme.Size = new System.Drawing.Size(92, 20);
            this.comboBoxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTheme.Location = new System.Drawing.Point(338, 23);
            this.comboBoxTheme.Size = new System.Drawing.Size(80, 20);
            this.comboBoxTheme.TabIndex = 2;

            this.labelFormat.Text = "Format";
            this.labelFormat.Location = new System.Drawing.Point(14, 56);
            this.labelFormat.Size = new System.Drawing.Size(88, 20);
            this.comboBoxFormat.Location = new System.Drawing.Point(106, 53);
            this.comboBoxFormat.Size = new System.Drawing.Size(184, 20);
            this.comboBoxFormat.TabIndex = 3;

            this.labelTimeInput.Text = "Time input";
            this.labelTimeInput.Location = new System.Drawing.Point(14, 86);
            this.labelTimeInput.Size = new System.Drawing.Size(88, 20);
            this.comboBoxTimeInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeInput.Location = new System.Drawing.Point(106, 83);
            this.comboBoxTimeInput.Size = new System.Drawing.Size(120, 20);
            this.comboBoxTimeInput.TabIndex = 4;
            this.comboBoxTimeInput.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeInput_SelectedIndexChanged);

            this.labelIconPosition.Text = "Icon";
            this.labelIconPosition.Location = new System.Drawing.Point(244, 86);
            this.labelIconPosition.Size = new System.Drawing.Size(44, 20);
            this.panelIcon.Controls.Add(this.radioIconShow);
            this.panelIcon.Controls.Add(this.radioIconHide);
            this.panelIcon.Location = new System.Drawing.Point(288, 82);
            this.panelIcon.Size = new System.Drawing.Size(130, 26);
            this.radioIconShow.Text = "Show";
            this.radioIconShow.Location = new System.Drawing.Point(2, 2);
            this.radioIconShow.Size = new System.Drawing.Size(62, 22);
            this.radioIconShow.TabIndex = 0;
            this.radioIconHide.Text = "Hide";
            this.radioIconHide.Location = new System.Drawing.Point(66, 2);
            this.radioIconHide.Size = new System.Drawing.Size(62, 22);
            this.radioIconHide.TabIndex = 1;

            this.checkBoxHideDatePad.Text = "Hide date pad";
            this.checkBoxHideDatePad.Location = new System.Drawing.Point(106, 114);
            this.checkBoxHideDatePad.Size = new System.Drawing.Size(160, 22);
            this.checkBoxHideDatePad.TabIndex = 5;

            // ----- 범위 인자 그룹 -----
            this.groupBoxBounds.Text = "Bounds";
            this.groupBoxBounds.Location = new System.Drawing.Point(8, 164);
            this.groupBoxBounds.Size = new System.Drawing.Size(430, 150);
            this.groupBoxBounds.Name = "groupBoxBounds";
            this.groupBoxBounds.TabIndex = 1;
            this.groupBoxBounds.TabStop = false;
            this.groupBoxBounds.Controls.Add(this.labelBoundsMode);
            this.groupBoxBounds.Controls.Add(this.comboBoxBoundsMode);
            this.groupBoxBounds.Controls.Add(this.labelMinDate);
            this.groupBoxBounds.Controls.Add(this.dateTimePickerMin);
            this.groupBoxBounds.Controls.Add(this.labelMaxDate);
            this.groupBoxBounds.Controls.Add(this.dateTimePickerMax);
            this.groupBoxBounds.Controls.Add(this.labelRecent);
            this.groupBoxBounds.Controls.Add(this.numericRecent);
            this.groupBoxBounds.Controls.Add(this.comboBoxRecentUnit);
            this.groupBoxBounds.Controls.Add(this.labelMaxSpan);
            this.groupBoxBounds.Controls.Add(this.comboBoxMaxSpanMode);
            this.groupBoxBounds.Controls.Add(this.numericMaxSpan);
            this.groupBoxBounds.Controls.Add(this.comboBoxMaxSpanUnit);

            this.labelBoundsMode.Text = "Range basis";
            this.labelBoundsMode.Location = new System.Drawing.Point(14, 26);
            this.labelBoundsMode.Size = new System.Drawing.Size(88, 20);
            this.comboBoxBoundsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoundsMode.Location = new System.Drawing.Point(106, 23);
            this.comboBoxBoundsMode.Size = new System.Drawing.Size(170, 20);
            this.comboBoxBoundsMode.TabIndex = 0;
            this.comboBoxBoundsMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxBoundsMode_SelectedIndexChanged);

            this.labelMinDate.Text = "Min date";
            this.labelMinDate.Location = new System.Drawing.Point(14, 56);
            this.labelMinDate.Size = new System.Drawing.Size(88, 20);
            this.dateTimePickerMin.Location = new System.Drawing.Point(106, 53);
            this.dateTimePickerMin.Size = new System.Drawing.Size(170, 21);
            this.dateTimePickerMin.TabIndex = 1;

            this.labelMaxDate.Text = "Max date";
            this.labelMaxDate.Location = new System.Drawing.Point(14, 86);
            this.labelMaxDate.Size = new System.Drawing.Size(88, 20);
            this.dateTimePickerMax.Location = new System.Drawing.Point(106, 83);
            this.dateTimePickerMax.Size = new System.Drawing.Size(170, 21);
            this.dateTimePickerMax.TabIndex = 2;

            this.labelRecent.Text = "Recent";
            this.labelRecent.Location = new System.Drawing.Point(14, 56);
            this.labelRecent.Size = new System.Drawing.Size(88, 20);
            this.numericRecent.Location = new System.Drawing.Point(106, 53);
            this.numericRecent.Size = new System.Drawing.Size(68, 21);
            this.numericRecent.TabIndex = 3;
            this.comboBoxRecentUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecentUnit.Location = new System.Drawing.Point(180, 53);
            this.comboBoxRecentUnit.Size = new System.Drawing.Size(96, 20);
            this.comboBoxRecentUnit.TabIndex = 4;

            this.labelMaxSpan.Text = "Max span";
            this.labelMaxSpan.Location = new System.Drawing.Point(14, 116);
            this.labelMaxSpan.Size = new System.Drawing.Size(88, 20);
            this.comboBoxMaxSpanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxSpanMode.Location = new System.Drawing.Point(106, 113);
            this.comboBoxMaxSpanMode.Size = new System.Drawing.Size(150, 20);
            this.comboBoxMaxSpanMode.TabIndex = 5;
            this.comboBoxMaxSpanMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxSpanMode_SelectedIndexChanged);
            this.numericMaxSpan.Location = new System.Drawing.Point(264, 113);
            this.numericMaxSpan.Size = new System.Drawing.Size(68, 21);
            this.numericMaxSpan.TabIndex = 6;
            this.comboBoxMaxSpanUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxSpanUnit.Location = new System.Drawing.Point(338, 113);
            this.comboBoxMaxSpanUnit.Size = new System.Drawing.Size(80, 20);
            this.comboBoxMaxSpanUnit.TabIndex = 7;

            // ----- 태그 그룹 -----
            this.groupBoxRange.Text = "Tag";
            this.groupBoxRange.Location = new System.Drawing.Point(8, 322);
            this.groupBoxRange.Size = new System.Drawing.Size(430, 86);
            this.groupBoxRange.Name = "groupBoxRange";
            this.groupBoxRange.TabIndex = 2;
            this.groupBoxRange.TabStop = false;
            this.groupBoxRange.Controls.Add(this.labelStartTag);
            this.groupBoxRange.Controls.Add(this.textBoxStartTag);
            this.groupBoxRange.Controls.Add(this.buttonStartTag);
            this.groupBoxRange.Controls.Add(this.labelEndTag);
            this.groupBoxRange.Controls.Add(this.textBoxEndTag);
            this.groupBoxRange.Controls.Add(this.buttonEndTag);

            this.labelStartTag.Text = "Start tag";
            this.labelStartTag.Location = new System.Drawing.Point(14, 27);
            this.labelStartTag.Size = new System.Drawing.Size(88, 20);
            this.textBoxStartTag.Location = new System.Drawing.Point(106, 24);
            this.textBoxStartTag.Size = new System.Drawing.Size(166, 21);
            this.textBoxStartTag.TabIndex = 0;
            this.buttonStartTag.Text = "...";
            this.buttonStartTag.Location = new System.Drawing.Point(276, 24);
            this.buttonStartTag.Size = new System.Drawing.Size(26, 21);
            this.buttonStartTag.TabIndex = 1;
            this.buttonStartTag.Click += new System.EventHandler(this.buttonStartTag_Click);

            this.labelEndTag.Text = "End tag";
            this.labelEndTag.Location = new System.Drawing.Point(14, 57);
            this.labelEndTag.Size = new System.Drawing.Size(88, 20);
            this.textBoxEndTag.Location = new System.Drawing.Point(106, 54);
            this.textBoxEndTag.Size = new System.Drawing.Size(166, 21);
            this.textBoxEndTag.TabIndex = 2;
            this.buttonEndTag.Text = "...";
            this.buttonEndTag.Location = new System.Drawing.Point(276, 54);
            this.buttonEndTag.Size = new System.Drawing.Size(26, 21);
            this.buttonEndTag.TabIndex = 3;
            this.buttonEndTag.Click += new System.EventHandler(this.buttonEndTag_Click);

            // ----- 폼 -----
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 416);
            this.Controls.Add(this.groupBoxRange);
            this.Controls.Add(this.groupBoxBounds);
            this.Controls.Add(this.groupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PropertyPageObjectDateTimePicker";
            this.Text = "DateTime Picker";

            this.groupBoxMain.ResumeLayout(false);
            this.panelMode.ResumeLayout(false);
            this.panelIcon.ResumeLayout(false);
            this.groupBoxBounds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRecent)).EndInit();
            this.groupBoxRange.ResumeLayout(false);
            this.groupBoxRange.PerformLayout();
            this.ResumeLayout(false);
        }

        // ------------------------------------------------------- 초기화/로컬라이즈

        private void InitializeItems()
        {
            // These English items are replaced by localized ones at the same indexes. Their order
            // must match the enum casts in SetObjectArgs and GetObjectArgs, the index tests in the
            // Update methods (1 = None, 1 = Recent, 2 = Custom) and the UnitSeconds table.
            SetComboItems(comboBoxTimeInput, new object[] { "Numpad", "None" });
            SetComboItems(comboBoxTheme, new object[] { "Light", "Dark" });
            SetComboItems(comboBoxBoundsMode, new object[] { "Fixed dates", "Recent (today)" });
            SetComboItems(comboBoxRecentUnit, new object[] { "day", "month", "year" });
            SetComboItems(comboBoxMaxSpanMode, new object[] { "Default (24h)", "Unlimited", "Custom" });
            SetComboItems(comboBoxMaxSpanUnit, new object[] { "sec", "min", "hour", "day" });
            // The format combo keeps its default editable style and is filled directly, so the
            // user can pick a preset or type any pattern.
            comboBoxFormat.Items.AddRange(new object[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "HH:mm:ss" });

            comboBoxTimeInput.SelectedIndex = 0;
            comboBoxTheme.SelectedIndex = 0;
            comboBoxBoundsMode.SelectedIndex = 0;
            // The default recent window is 6 months, using the value set on numericRecent below.
            comboBoxRecentUnit.SelectedIndex = 1; // month
            comboBoxMaxSpanMode.SelectedIndex = 0;
            comboBoxMaxSpanUnit.SelectedIndex = 2; // hour
            comboBoxFormat.Text = "yyyy-MM-dd HH:mm:ss";
            radioModeInstant.Checked = true;
            radioIconShow.Checked = true;
            // Minimum and Maximum are set before Value so that 6 falls inside the range; the same
            // 1..999 bounds are enforced by ClampRecent.
            numericRecent.Minimum = 1;
            numericRecent.Maximum = 999;
            numericRecent.Value = 6;
            dateTimePickerMin.ShowTime = true;
            dateTimePickerMax.ShowTime = true;
            // The 1..999999 range matches ClampNumeric, and 24 with the hour unit selected above
            // gives a 24-hour custom span.
            numericMaxSpan.Minimum = 1;
            numericMaxSpan.Maximum = 999999;
            numericMaxSpan.Value = 24;
        }

        private void ApplyLocalization()
        {
            // Each L call returns the text for the OS language and overwrites the English text set
            // in InitializeComponent.
            this.Text = L("날짜/시간 선택", "日付/時刻選択", "日期/时间选择", "Chọn ngày/giờ", "Выбор даты/времени", "DateTime Picker");

            groupBoxMain.Text = L("표시", "表示", "显示", "Hiển thị", "Отображение", "Display");
            labelMode.Text = L("모드", "モード", "模式", "Chế độ", "Режим", "Mode");
            radioModeInstant.Text = L("단일", "単一", "单一", "Đơn", "Один", "Single");
            radioModeRange.Text = L("범위", "範囲", "范围", "Khoảng", "Диапазон", "Range");
            labelFormat.Text = L("형식", "形式", "格式", "Định dạng", "Формат", "Format");
            labelTimeInput.Text = L("시간 입력", "時刻入力", "时间输入", "Nhập giờ", "Ввод времени", "Time input");
            labelTheme.Text = L("팝업 테마", "ポップアップ", "弹窗主题", "Giao diện popup", "Тема окна", "Popup theme");
            labelIconPosition.Text = L("아이콘", "アイコン", "图标", "Biểu tượng", "Значок", "Icon");
            radioIconShow.Text = L("표시", "表示", "显示", "Hiện", "Показ", "Show");
            radioIconHide.Text = L("숨김", "非表示", "隐藏", "Ẩn", "Скрыть", "Hide");
            checkBoxHideDatePad.Text = L("날짜 패드 숨김", "日付パッド非表示", "隐藏日期面板", "Ẩn bảng ngày", "Скрыть дату", "Hide date pad");

            groupBoxBounds.Text = L("범위 제한", "範囲制限", "范围限制", "Giới hạn", "Ограничения", "Bounds");
            labelBoundsMode.Text = L("범위 기준", "範囲基準", "范围基准", "Cơ sở", "Основа", "Range basis");
            labelMinDate.Text = L("최소 시각", "最小時刻", "最小时间", "Giờ nhỏ nhất", "Мин. время", "Min date");
            labelMaxDate.Text = L("최대 시각", "最大時刻", "最大时间", "Giờ lớn nhất", "Макс. время", "Max date");
            labelRecent.Text = L("최근", "直近", "最近", "Gần đây", "Недавн.", "Recent");
            labelMaxSpan.Text = L("최대 기간", "最大期間", "最大跨度", "Khoảng tối đa", "Макс. период", "Max span");

            groupBoxRange.Text = L("태그", "タグ", "标签", "Tag", "Тег", "Tag");
            labelStartTag.Text = L("시작 태그", "開始タグ", "开始标签", "Tag bắt đầu", "Тег начала", "Start tag");
            labelEndTag.Text = L("종료 태그", "終了タグ", "结束标签", "Tag kết thúc", "Тег конца", "End tag");

            // SetComboItems refills each combo and keeps its current index, so only the display
            // text changes, never the selection.
            SetComboItems(comboBoxTimeInput, new object[] { L("키패드", "キーパッド", "键盘", "Bàn phím", "Клавиши", "Numpad"), L("없음", "なし", "无", "Không", "Нет", "None") });
            SetComboItems(comboBoxTheme, new object[] { L("라이트", "ライト", "浅色", "Sáng", "Светлая", "Light"), L("다크", "ダーク", "深色", "Tối", "Темная", "Dark") });
            SetComboItems(comboBoxBoundsMode, new object[] { L("고정 날짜", "固定日付", "固定日期", "Ngày cố định", "Фикс. даты", "Fixed dates"), L("최근(오늘 기준)", "直近(今日)", "最近(今天)", "Gần đây(hôm nay)", "Недавн.(сегодня)", "Recent (today)") });
            SetComboItems(comboBoxRecentUnit, new object[] { L("일", "日", "天", "ngày", "дн", "day"), L("개월", "ヶ月", "个月", "tháng", "мес", "month"), L("년", "年", "年", "năm", "год", "year") });
            SetComboItems(comboBoxMaxSpanMode, new object[] { L("기본(24시간)", "既定(24時間)", "默认(24小时)", "Mặc định(24h)", "По умолч.(24ч)", "Default (24h)"), L("무제한", "無制限", "无限", "Không giới hạn", "Без огр.", "Unlimited"), L("사용자 지정", "ユーザー指定", "自定义", "Tùy chỉnh", "Вручную", "Custom") });
            SetComboItems(comboBoxMaxSpanUnit, new object[] { L("초", "秒", "秒", "giây", "сек", "sec"), L("분", "分", "分", "phút", "мин", "min"), L("시간", "時間", "小时", "giờ", "ч", "hour"), L("일", "日", "天", "ngày", "дн", "day") });
        }

        // ------------------------------------------------------------ 툴팁

        protected override void Dispose(bool disposing)
        {
            // toolTipHelp is created outside InitializeComponent and belongs to no container, so
            // it is disposed here.
            if (disposing && toolTipHelp != null) { toolTipHelp.Dispose(); toolTipHelp = null; }
            base.Dispose(disposing);
        }

        private void InitializeTooltips()
        {
            toolTipHelp = new ToolTip();
            toolTipHelp.AutoPopDelay = 12000;
            toolTipHelp.InitialDelay = 400;
            toolTipHelp.ReshowDelay = 200;
            toolTipHelp.ShowAlways = true;

            // Each tip is picked once through L, so it follows the same language choice as the
            // labels.
            string iconTip = L(
                "값 뒤에 달력/시계 아이콘을 표시하거나 숨깁니다.\n클릭 가능한 컨트롤임을 알리는 표식입니다.",
                "値の後ろにカレンダー/時計アイコンを表示・非表示します。\nクリック可能であることを示します。",
                "在值后面显示或隐藏日历/时钟图标。\n用于提示这是可点击的控件。",
                "Hiện/ẩn biểu tượng lịch/đồng hồ sau giá trị.\nCho biết đây là điều khiển bấm được.",
                "Показ/скрытие значка после значения.\nОбозначает кликабельный элемент.",
                "Show or hide the calendar/clock icon after the value.\nSignals the control is clickable.");
            string datePadTip = L(
                "팝업에서 달력을 숨기고 시간 입력만 표시합니다.\n시간 입력이 없음이면 사용할 수 없습니다.",
                "ポップアップでカレンダーを隠し時刻入力のみ表示。\n時刻入力なしでは使用不可。",
                "在弹窗中隐藏日历，仅显示时间输入。\n时间输入为无时不可用。",
                "Ẩn lịch trong popup, chỉ hiển thị nhập giờ.\nKhông dùng khi không có nhập giờ.",
                "Скрыть календарь в popup, оставить ввод времени.\nНедоступно без ввода времени.",
                "Hide the calendar in the popup, show only time input.\nUnavailable when time input is None.");
            string spanTip = L(
                "조회 과부하 방지를 위한 최대 기간입니다.\n기본/무제한/사용자 지정 중 선택합니다.",
                "照会過負荷防止の最大期間です。\n既定/無制限/ユーザー指定から選択。",
                "防止查询过载的最大跨度。\n可选默认/无限/自定义。",
                "Khoảng tối đa để tránh quá tải truy vấn.\nChọn mặc định/không giới hạn/tùy chỉnh.",
                "Макс. период для защиты от перегрузки.\nПо умолч./без огр./вручную.",
                "Maximum span to avoid query overload.\nChoose default, unlimited, or custom.");
            string boundsTip = L(
                "선택 가능한 시각 범위 기준입니다.\n고정 날짜=절대 구간, 최근=오늘부터 N단위 전까지(작화 후에도 최근 유지).",
                "選択可能な範囲の基準です。\n固定日付=絶対区間、直近=今日からN単位前まで(作画後も追従)。",
                "可选时间范围的基准。\n固定日期=绝对区间，最近=从今天往前N单位(作画后仍跟随)。",
                "Cơ sở khoảng chọn được.\nNgày cố định=tuyệt đối, Gần đây=N đơn vị trước từ hôm nay.",
                "Основа доступного диапазона.\nФикс. даты=абсолютно, Недавн.=N единиц назад от сегодня.",
                "Basis of the selectable range.\nFixed=absolute window, Recent=last N units up to today (stays recent).");

            // Each tip is attached to both a label and its control, so hovering either one shows
            // the same help.
            toolTipHelp.SetToolTip(labelIconPosition, iconTip);
            toolTipHelp.SetToolTip(panelIcon, iconTip);
            toolTipHelp.SetToolTip(checkBoxHideDatePad, datePadTip);
            toolTipHelp.SetToolTip(labelMaxSpan, spanTip);
            toolTipHelp.SetToolTip(comboBoxMaxSpanMode, spanTip);
            toolTipHelp.SetToolTip(labelBoundsMode, boundsTip);
            toolTipHelp.SetToolTip(comboBoxBoundsMode, boundsTip);
        }

        // ------------------------------------------------------------ 보조

        private static string L(string ko, string ja, string zh, string vi, string ru, string en)
        {
            // The first matching language wins, checked in the order Korean, Japanese, Chinese,
            // Vietnamese, Russian; anything else gets English.
            if (Tools.IsLangKorean()) return ko;
            if (Tools.IsLangJapanese()) return ja;
            if (Tools.IsLangChinese()) return zh;
            if (Tools.IsLangVietnamese()) return vi;
            if (Tools.IsLangRussian()) return ru;
            return en;
        }

        private static void SetComboItems(ComboBox comboBox, object[] items)
        {
            // The selection is read before clearing, because Clear resets it. If the old index was
            // -1 or no longer exists, index 0 is selected, so a non-empty combo always ends with a
            // selection.
            int index = comboBox.SelectedIndex;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            if (comboBox.Items.Count == 0) return;
            if (index < 0 || index >= comboBox.Items.Count) index = 0;
            comboBox.SelectedIndex = index;
        }

        private void mode_CheckedChanged(object sender, EventArgs e) { UpdateModeState(); }
        private void comboBoxTimeInput_SelectedIndexChanged(object sender, EventArgs e) { UpdateModeState(); }
        private void comboBoxMaxSpanMode_SelectedIndexChanged(object sender, EventArgs e) { UpdateMaxSpanState(); }
        private void comboBoxBoundsMode_SelectedIndexChanged(object sender, EventArgs e) { UpdateBoundsState(); }

        private void buttonStartTag_Click(object sender, EventArgs e) { SelectStringTag(textBoxStartTag); }
        private void buttonEndTag_Click(object sender, EventArgs e) { SelectStringTag(textBoxEndTag); }

        private void SelectStringTag(TextBox textBox)
        {
            // The dialog is disposed when the using block ends. Only an OK result copies its sTag
            // into the text box, so cancelling leaves the current tag unchanged.
            using (DialogTag.FormSelectTag formSelect = new DialogTag.FormSelectTag())
            {
                formSelect.bUseTagST = true;
                if (formSelect.ShowDialog(this) == DialogResult.OK) textBox.Text = formSelect.sTag;
            }
        }

        private void UpdateModeState()
        {
            // The end tag and maximum span only matter for a range, so they are disabled in Single
            // mode.
            bool range = radioModeRange.Checked;
            // Index 1 is the None entry, following the item order set in InitializeItems.
            bool noInput = comboBoxTimeInput.SelectedIndex == 1; // None
            textBoxEndTag.Enabled = range;
            buttonEndTag.Enabled = range;
            labelMaxSpan.Enabled = range;
            comboBoxMaxSpanMode.Enabled = range;
            checkBoxHideDatePad.Enabled = !noInput;
            // The date pad flag is cleared when there is no time input, so the checkbox never
            // shows a value that cannot be saved.
            if (noInput && checkBoxHideDatePad.Checked) checkBoxHideDatePad.Checked = false;
            // This is called last, because UpdateMaxSpanState reads the Enabled state of
            // comboBoxMaxSpanMode set just above.
            UpdateMaxSpanState();
        }

        private void UpdateMaxSpanState()
        {
            // The count and unit are editable only for a range with the Custom span (index 2).
            bool custom = radioModeRange.Checked && comboBoxMaxSpanMode.Enabled && comboBoxMaxSpanMode.SelectedIndex == 2;
            numericMaxSpan.Enabled = custom;
            comboBoxMaxSpanUnit.Enabled = custom;
        }

        private void UpdateBoundsState()
        {
            // Recent mode swaps the Min/Max pickers for the count and unit, which occupy the same
            // place on the form, so exactly one set is visible.
            bool recent = comboBoxBoundsMode.SelectedIndex == 1; // Recent
            labelMinDate.Visible = !recent;
            dateTimePickerMin.Visible = !recent;
            labelMaxDate.Visible = !recent;
            dateTimePickerMax.Visible = !recent;
            labelRecent.Visible = recent;
            numericRecent.Visible = recent;
            comboBoxRecentUnit.Visible = recent;
        }

        /// <summary>
        /// Seconds per unit, indexed in the same order as comboBoxMaxSpanUnit: sec, min, hour, day.
        /// </summary>
        private static readonly long[] UnitSeconds = { 1L, 60L, 3600L, 86400L };

        private void LoadMaxSpan(long seconds)
        {
            // A negative value means the default span. The hidden count and unit are reset to 24
            // hours, so switching to Custom starts from a sensible value.
            if (seconds < 0)
            {
                comboBoxMaxSpanMode.SelectedIndex = 0; numericMaxSpan.Value = 24; comboBoxMaxSpanUnit.SelectedIndex = 2;
            }
            else if (seconds == 0)
            {
                // Zero means unlimited.
                comboBoxMaxSpanMode.SelectedIndex = 1; numericMaxSpan.Value = 24; comboBoxMaxSpanUnit.SelectedIndex = 2;
            }
            else
            {
                // A positive value selects Custom and picks the largest unit that divides it
                // evenly. For example, 7200 is not a whole number of days but is a whole number of
                // hours, so it loads as 2 hour; 90 loads as 90 sec; 172800 loads as 2 day.
                comboBoxMaxSpanMode.SelectedIndex = 2;
                int unit = 1;
                if ((seconds % UnitSeconds[3]) == 0) unit = 3;
                else if ((seconds % UnitSeconds[2]) == 0) unit = 2;
                else if ((seconds % UnitSeconds[1]) == 0) unit = 1;
                else unit = 0;
                comboBoxMaxSpanUnit.SelectedIndex = unit;
                // The division is exact because of the unit chosen above, but the count can still
                // exceed the spinner. For example, 1000000 seconds has no whole minutes, so it
                // stays in seconds and is clamped to 999999.
                numericMaxSpan.Value = ClampNumeric(seconds / UnitSeconds[unit]);
            }
        }

        /// <summary>
        /// This is the inverse of LoadMaxSpan: Default gives -1, Unlimited gives 0, and Custom
        /// gives count times the unit's seconds, so 3 day gives 259200.
        /// </summary>
        private long ComposeMaxSpan()
        {
            if (comboBoxMaxSpanMode.SelectedIndex == 0) return -1L;
            if (comboBoxMaxSpanMode.SelectedIndex == 1) return 0L;
            int unit = comboBoxMaxSpanUnit.SelectedIndex;
            // An invalid unit index falls back to minutes (index 1).
            if (unit < 0 || unit >= UnitSeconds.Length) unit = 1;
            // Even the largest input, 999999 days, is about 8.6e10 seconds, which fits in a long.
            return (long)numericMaxSpan.Value * UnitSeconds[unit];
        }

        /// <summary>
        /// Keeps a loaded count inside numericMaxSpan's 1..999999 range, so assigning it cannot
        /// throw.
        /// </summary>
        private static decimal ClampNumeric(long value)
        {
            if (value < 1) return 1;
            if (value > 999999) return 999999;
            return value;
        }

        /// <summary>
        /// Keeps a loaded recent amount inside numericRecent's 1..999 range.
        /// </summary>
        private static decimal ClampRecent(int value)
        {
            if (value < 1) return 1;
            if (value > 999) return 999;
            return value;
        }

        /// <summary>
        /// Does nothing on an empty combo and turns an out-of-range index into 0, unlike a direct
        /// SelectedIndex assignment, which would throw.
        /// </summary>
        private static void SetComboIndex(ComboBox comboBox, int index)
        {
            if (comboBox.Items.Count == 0) return;
            if (index < 0 || index >= comboBox.Items.Count) index = 0;
            comboBox.SelectedIndex = index;
        }

        // ------------------------------------------------------- 필드

        private GroupBox groupBoxMain;
        private Label labelMode;
        private Panel panelMode;
        private RadioButton radioModeInstant;
        private RadioButton radioModeRange;
        private Label labelFormat;
        private ComboBox comboBoxFormat;
        private Label labelTimeInput;
        private ComboBox comboBoxTimeInput;
        private Label labelTheme;
        private ComboBox comboBoxTheme;
        private Label labelIconPosition;
        private Panel panelIcon;
        private RadioButton radioIconShow;
        private RadioButton radioIconHide;
        private CheckBox checkBoxHideDatePad;
        private GroupBox groupBoxBounds;
        private Label labelBoundsMode;
        private ComboBox comboBoxBoundsMode;
        private Label labelMinDate;
        /// <summary>
        /// This picker and dateTimePickerMax come from GraphicModule; InitializeItems turns
        /// ShowTime on for both.
        /// </summary>
        private DateTimePickerField dateTimePickerMin;
        private Label labelMaxDate;
        private DateTimePickerField dateTimePickerMax;
        private Label labelRecent;
        private NumericUpDown numericRecent;
        private ComboBox comboBoxRecentUnit;
        private Label labelMaxSpan;
        private ComboBox comboBoxMaxSpanMode;
        /// <summary>
        /// Holds the custom span count in the unit chosen in comboBoxMaxSpanUnit; it is not a
        /// number of seconds.
        /// </summary>
        private NumericUpDown numericMaxSpan;
        private ComboBox comboBoxMaxSpanUnit;
        private GroupBox groupBoxRange;
        private Label labelStartTag;
        private TextBox textBoxStartTag;
        private Button buttonStartTag;
        private Label labelEndTag;
        private TextBox textBoxEndTag;
        private Button buttonEndTag;
        /// <summary>
        /// Created by InitializeTooltips rather than InitializeComponent, and released in Dispose.
        /// </summary>
        private ToolTip toolTipHelp;
    }
}
