/*
 * Lets the report editor change the selected cell through modal dialogs and write the result back
 * with undo support. ChangeProperty reads the cell text. When the text starts with '=', a command
 * name read from it through CommaBlockString picks an object type. The whole text is parsed into
 * that object, which one of the Config methods then edits. Each Config method builds a
 * PropertySheetPublic from object, tag and/or time pages, loads them from the object, shows the
 * sheet, and on OK copies the pages back into that same object and returns true. Only on true does
 * ChangeProperty save an undo step, mark the form changed, serialize the object back into the cell
 * and redraw; other text, or a command no case handles, goes to a plain text editor instead.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ReportBasicLib;
using NetTools;

namespace ReportModule
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so each call works only through the
    /// form, the selected cell and the dialog objects it creates itself.
    /// </summary>
    public class ReportEditorProperty
    {
        public ReportEditorProperty()
        {
        }

        /// <summary>
        /// Saves an undo step labelled with the command description plus a language-specific
        /// phrase. The language checks run in the order Korean, Japanese, Chinese, so the first one
        /// that is true wins, and any other language gets the English label; for a description
        /// "Foo" that label is "Property Change of Foo". Callers run it after the dialog returns OK
        /// but before the new text is written, so the form still holds the old cell text when the
        /// step is saved.
        /// </summary>
        private static void Undo속성변경(FormReportChild form, string sDescription)
        {
            if (Tools.IsLangKorean())
                ReportEditorUndo.UndoSave(form, sDescription + "의 속성 변경");
            else if (Tools.IsLangJapanese())
                ReportEditorUndo.UndoSave(form, sDescription + "のプロパティ変更");
            else if (Tools.IsLangChinese())
                ReportEditorUndo.UndoSave(form, "更改 " + sDescription + " 属性");
            else
                ReportEditorUndo.UndoSave(form, "Property Change of " + sDescription);
        }
        /// <summary>
        /// Entry point for editing the selected cell of the given form. Formula text that begins
        /// with '=' and names a command handled below gets a property sheet; everything else,
        /// including empty text, gets the free text editor. When any of these dialogs is cancelled,
        /// the shown code changes nothing in the form or the cell.
        /// </summary>
        public static void ChangeProperty(FormReportChild form)
        {
            // cs is fetched once and used to read the selected cell, to write it back and for
            // DrawCellInfo, so all three act on the same report.
            REPORT_STRUCT cs = form.GetReportStruct();
            // Initialized so it is definitely assigned for the ref call; if it is still empty
            // afterwards, the length test below sends control to the text editor.
            string sText = "";

            SelectedCell.SelectedCellGetText(cs, ref sText);

            // The length is tested first so an empty cell never reaches sText[0]; for example ""
            // or "abc" skip the command switch and fall through to the plain text dialog.
            if (sText.Length > 0 && sText[0] == '=')
            {
                CommaBlockString obj_string = new CommaBlockString();
                string commandstring = "";
                // GetString fills commandstring from the text set here; the line after next drops
                // its first character before the name is mapped to a command id.
                obj_string.Set(sText);
                obj_string.GetString(ref commandstring);

                // Trace: if commandstring is "=X", Substring(1) gives "X", which
                // ChangeCommandStringToId maps to an EnumCommand; an id that no case below handles
                // leaves the switch and reaches the text editor.
                EnumCommand eCommand = ReportLib.ChangeCommandStringToId(commandstring.Substring(1));
                string sDescription;
                // sDescription is used both as the sheet title inside each Config method and as
                // the subject of the undo label, so the two always name the same command.
                ReportLib.ChangeCommandIdToDes(out sDescription, eCommand);

                // Each handled case follows one pattern: parse the full cell text into a fresh
                // object of that case's type, let a dialog edit it, and only on success save undo,
                // set the change flag, serialize, write back, invalidate and redraw. Every case
                // ends in return, so a handled command never reaches the text editor, even when
                // its dialog is cancelled.
                switch (eCommand)
                {
                    case EnumCommand.AI_CURR:
                        {
                            OBJECT_AI_CURR ai_curr = new OBJECT_AI_CURR();
                            // The whole cell text is parsed, not just commandstring, so the values
                            // already stored in the formula become the starting values of the
                            // sheet's pages.
                            ReportLib.ObjectStringToStruct(ref ai_curr, sText);
                            if (ConfigAiCurr(ai_curr, sDescription))
                            {
                                // The undo step is saved before SelectedCellSetText overwrites the
                                // cell, so it is recorded while the cell still holds the old
                                // formula.
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                // sText is rebuilt from the edited object after every OK, even one
                                // with no edits, and that rebuilt string is what the cell
                                // receives.
                                ReportLib.ObjectStructToString(ref sText, ai_curr);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                // Invalidate and DrawCellInfo run only after the new text is
                                // stored, so the repaint and the cell info show the edited value.
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // These seven commands share OBJECT_AI_ONE_DATA and ConfigAiOneData. DI_AVG
                    // and DI_SUM therefore also get the analog tag page, because ConfigAiOneData
                    // calls AddPageTagAI.
                    case EnumCommand.AI_AVG:
                    case EnumCommand.AI_MIN:
                    case EnumCommand.AI_MAX:
                    case EnumCommand.AI_STD:
                    case EnumCommand.AI_SUM:
                    case EnumCommand.DI_AVG:
                    case EnumCommand.DI_SUM:
                        {
                            OBJECT_AI_ONE_DATA ai_one_data = new OBJECT_AI_ONE_DATA();
                            ReportLib.ObjectStringToStruct(ref ai_one_data, sText);
                            if (ConfigAiOneData(ai_one_data, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, ai_one_data);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // These five commands share OBJECT_AI_MULTI_DATA and ConfigAiMultiData, which
                    // shows only an analog tag page and a time page.
                    case EnumCommand.AI_TREND:
                    case EnumCommand.AI_CHART:
                    case EnumCommand.AI_SPECTRUM:
                    case EnumCommand.AI_ORBIT:
                    case EnumCommand.AI_POLAR:
                        {
                            OBJECT_AI_MULTI_DATA ai_multi_data = new OBJECT_AI_MULTI_DATA();
                            ReportLib.ObjectStringToStruct(ref ai_multi_data, sText);
                            if (ConfigAiMultiData(ai_multi_data, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, ai_multi_data);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // ALARM and DI_ALARM both parse into OBJECT_ALARM but use different Config
                    // methods; the only difference between them is AddPageTagAI here versus
                    // AddPageTagDI in ConfigDiAlarm.
                    case EnumCommand.ALARM:
                        {
                            OBJECT_ALARM ai_alarm = new OBJECT_ALARM();
                            ReportLib.ObjectStringToStruct(ref ai_alarm, sText);
                            if (ConfigAiAlarm(ai_alarm, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, ai_alarm);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    case EnumCommand.AI_MIN_LIST:
                        {
                            OBJECT_AI_MIN_LIST ai_min_list = new OBJECT_AI_MIN_LIST();
                            ReportLib.ObjectStringToStruct(ref ai_min_list, sText);
                            if (ConfigAiMinList(ai_min_list, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, ai_min_list);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // AI_MOMENT and AI_MOMENT_TIME go through ConfigAiMoment. That method also
                    // links the time page's type-change event to the object page, which the DI
                    // moment case does not do.
                    case EnumCommand.AI_MOMENT:
                    case EnumCommand.AI_MOMENT_TIME:
                        {
                            OBJECT_MOMENT_DATA ai_moment = new OBJECT_MOMENT_DATA();
                            ReportLib.ObjectStringToStruct(ref ai_moment, sText);
                            if (ConfigAiMoment(ai_moment, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, ai_moment);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // The DI variant is handled by ConfigAiMaxSum too, so DI_MAX_SUM also gets the
                    // analog tag page.
                    case EnumCommand.AI_MAX_SUM:
                    case EnumCommand.DI_MAX_SUM:
                        {
                            OBJECT_AI_MAX_SUM ai_max_sum = new OBJECT_AI_MAX_SUM();
                            ReportLib.ObjectStringToStruct(ref ai_max_sum, sText);
                            if (ConfigAiMaxSum(ai_max_sum, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, ai_max_sum);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    case EnumCommand.DI_CURR:
                        {
                            OBJECT_DI_CURR di_curr = new OBJECT_DI_CURR();
                            ReportLib.ObjectStringToStruct(ref di_curr, sText);
                            if (ConfigDiCurr(di_curr, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, di_curr);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // These three commands use ConfigDiOneData: a digital tag page plus a time
                    // page.
                    case EnumCommand.DI_THIS_MINUTE:
                    case EnumCommand.DI_THIS_HOUR:
                    case EnumCommand.DI_LATEST:
                        {
                            OBJECT_DI_ONE_DATA di_one_data = new OBJECT_DI_ONE_DATA();
                            ReportLib.ObjectStringToStruct(ref di_one_data, sText);
                            if (ConfigDiOneData(di_one_data, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, di_one_data);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // These three commands use ConfigDiMultiData, whose pages match
                    // ConfigDiOneData's: a digital tag page plus a time page.
                    case EnumCommand.DI_MINUTE_DATA:
                    case EnumCommand.DI_HOUR_DATA:
                    case EnumCommand.DI_DAY_DATA:
                        {
                            OBJECT_DI_MULTI_DATA di_multi_data = new OBJECT_DI_MULTI_DATA();
                            ReportLib.ObjectStringToStruct(ref di_multi_data, sText);
                            if (ConfigDiMultiData(di_multi_data, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, di_multi_data);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // Shares OBJECT_MOMENT_DATA with the AI moment case but goes through
                    // ConfigDiMoment, which uses the digital tag page and does not subscribe to
                    // the time-type event.
                    case EnumCommand.DI_MOMENT:
                    case EnumCommand.DI_MOMENT_TIME:
                        {
                            OBJECT_MOMENT_DATA di_moment = new OBJECT_MOMENT_DATA();
                            ReportLib.ObjectStringToStruct(ref di_moment, sText);
                            if (ConfigDiMoment(di_moment, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, di_moment);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    case EnumCommand.DI_ALARM:
                        {
                            OBJECT_ALARM di_alarm = new OBJECT_ALARM();
                            ReportLib.ObjectStringToStruct(ref di_alarm, sText);
                            if (ConfigDiAlarm(di_alarm, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, di_alarm);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // ConfigOnOffList shows an object page, a digital tag page and a time page
                    // with UseToDataTime turned off.
                    case EnumCommand.DI_ONOFF_LIST:
                        {
                            OBJECT_DI_ONOFF_LIST do_onofflist = new OBJECT_DI_ONOFF_LIST();
                            ReportLib.ObjectStringToStruct(ref do_onofflist, sText);
                            if (ConfigOnOffList(do_onofflist, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, do_onofflist);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // Both commands use OBJECT_DI_ONOFF_LIST_SUM and the same three-page layout as
                    // the on/off list case.
                    case EnumCommand.DI_ONOFF_TIME:
                    case EnumCommand.DI_ONOFF_DURATION:
                        {
                            OBJECT_DI_ONOFF_LIST_SUM do_onofflist_sum = new OBJECT_DI_ONOFF_LIST_SUM();
                            ReportLib.ObjectStringToStruct(ref do_onofflist_sum, sText);
                            if (ConfigOnOffListSum(do_onofflist_sum, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, do_onofflist_sum);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // ConfigEtcMultiCount shows only a time page, so this command's tag is never
                    // edited here.
                    case EnumCommand.ETC_MULTI_COUNT:
                        {
                            OBJECT_ETC_MULTI_COUNT etc_multi_count = new OBJECT_ETC_MULTI_COUNT();
                            ReportLib.ObjectStringToStruct(ref etc_multi_count, sText);
                            if (ConfigEtcMultiCount(etc_multi_count, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, etc_multi_count);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // This case and ETC_DATABASE show a single object page, with no tag or time
                    // page.
                    case EnumCommand.ETC_MIN_LIST:
                        {
                            OBJECT_ETC_MIN_LIST etc_min_list = new OBJECT_ETC_MIN_LIST();
                            ReportLib.ObjectStringToStruct(ref etc_min_list, sText);
                            if (ConfigEtcMinList(etc_min_list, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, etc_min_list);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    case EnumCommand.ETC_DATABASE:
                        {
                            OBJECT_ETC_DATABASE etc_database = new OBJECT_ETC_DATABASE();
                            ReportLib.ObjectStringToStruct(ref etc_database, sText);
                            if (ConfigEtcDatabase(etc_database, sDescription))
                            {
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, etc_database);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                    // This case edits the object with FormDialogSelectVars instead of a property
                    // sheet. After OK only var is replaced by the dialog's sSelectedItem, the
                    // other parsed fields are kept, and the write-back steps match the other
                    // cases.
                    case EnumCommand.ETC_STRING_VAR:
                        {
                            OBJECT_ETC_STRING_VAR etc_string = new OBJECT_ETC_STRING_VAR();
                            ReportLib.ObjectStringToStruct(ref etc_string, sText);

                            // No current var value is passed to the dialog here; only its OK
                            // result and sSelectedItem are used.
                            FormDialogSelectVars dlg = new FormDialogSelectVars();
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // var is set on the local object before the undo step is saved;
                                // the cell itself is not touched until SelectedCellSetText below.
                                etc_string.var = dlg.sSelectedItem;
                                
                                Undo속성변경(form, sDescription);
                                form.SetChangeFlag();
                                ReportLib.ObjectStructToString(ref sText, etc_string);
                                SelectedCell.SelectedCellSetText(cs, sText);
                                form.Invalidate();
                                form.DrawCellInfo(cs);
                            }
                        }
                        return;
                }
            }

            {
                // Reached for text without a leading '=', for empty text, and for commands no case
                // handles. The dialog opens with the current cell text so the user edits it in
                // place.
                FormDialogTextEdit dlg = new FormDialogTextEdit();
                dlg.textBoxCellText.Text = sText;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only Korean and Chinese have their own label here; every other language,
                    // Japanese included, gets the English label. The step is saved before the
                    // edited text is written to the cell.
                    if (Tools.IsLangKorean())
                        ReportEditorUndo.UndoSave(form, "셀 텍스트 변경");
                    else if (Tools.IsLangChinese())
                        ReportEditorUndo.UndoSave(form, "更改单元格文本");
                    else
                        ReportEditorUndo.UndoSave(form, "Change Cell Text");

                    // The edited text is stored as typed and is not checked against any command,
                    // so if it starts with '=' the next ChangeProperty call treats it as a
                    // formula.
                    sText = dlg.textBoxCellText.Text;
                    SelectedCell.SelectedCellSetText(cs, sText);
                    form.SetChangeFlag();
                    form.Invalidate();
                    form.DrawCellInfo(cs);
                }
            }
        }

        /// <summary>
        /// Copies the tag page's text into tagname only when the text box is non-empty, so an empty
        /// box keeps the earlier tag instead of erasing it; for example, a tag "T1" with an empty
        /// box stays "T1". It always returns true, and every caller ignores the result.
        /// </summary>
        private static bool PropertyRecv_Tag(PropertyPageTag tag, ref string tagname)
        {
            if (tag.textBoxTag.Text.Length != 0)
            {
                tagname = tag.textBoxTag.Text;
            }
            return true;
        }

        /// <summary>
        /// Sets the sheet caption to a localized word followed by the description in parentheses,
        /// checking languages in the same order as Undo속성변경; for "Foo" with no Korean, Japanese or
        /// Chinese match the caption is "Setting (Foo)".
        /// </summary>
        private static void SetSheetTitle(PropertySheetPublic sheet, string sDescription)
        {
            if (Tools.IsLangKorean())
                sheet.Text = "설정 (" + sDescription + ")";
            else if (Tools.IsLangJapanese())
                sheet.Text = "設定 (" + sDescription + ")";
            else if (Tools.IsLangChinese())
                sheet.Text = "设置 (" + sDescription + ")";
            else
                sheet.Text = "Setting (" + sDescription + ")";
        }

        #region On/Off List 설정
        /// <summary>
        /// Builds a sheet whose pages come in the order object settings, digital tag, time. The
        /// pages are loaded from obj before the sheet is shown and read back into obj only after
        /// OK, in the order object, time, tag. On Cancel the shown code writes nothing into obj and
        /// returns false, so ChangeProperty leaves the cell alone.
        /// </summary>
        public static bool ConfigOnOffList( OBJECT_DI_ONOFF_LIST obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectOnOffList pageObject = new PropertyPageObjectOnOffList();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);
            // UseToDataTime is turned off here, as it is in ConfigOnOffListSum, both alarm sheets
            // and ConfigEtcMultiCount; the other sheets leave the time page's own setting.
            pageTime.UseToDataTime = false;

            sheet.AddPage(pageObject);
            sheet.AddPageTagDI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region OnOff List Sum 설정
        /// <summary>
        /// Same page order, UseToDataTime setting and read-back order as ConfigOnOffList; only the
        /// object page type and the object it fills differ.
        /// </summary>
        public static bool ConfigOnOffListSum(OBJECT_DI_ONOFF_LIST_SUM obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectOnOffListSum pageObject = new PropertyPageObjectOnOffListSum();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);
            pageTime.UseToDataTime = false;

            sheet.AddPage(pageObject);
            sheet.AddPageTagDI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region Max_Sum 설정
        /// <summary>
        /// Object page, analog tag page, then time page, with the object page captioned by the
        /// description. Unlike the on/off sheets, UseToDataTime is left as the time page sets it.
        /// Both AI_MAX_SUM and DI_MAX_SUM come here.
        /// </summary>
        public static bool ConfigAiMaxSum(OBJECT_AI_MAX_SUM obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAiMaxSum pageObject = new PropertyPageObjectAiMaxSum();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);

            sheet.AddPage(pageObject);
            sheet.AddPageTagAI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region Moment설정
        /// <summary>
        /// Same three pages as ConfigAiMaxSum, plus a link: the object page's OnEventTimeType
        /// handler is subscribed to the time page's EventListTimeTypeChanged, so the object page is
        /// notified when that event fires while the sheet is open.
        /// </summary>
        public static bool ConfigAiMoment(OBJECT_MOMENT_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectMoment pageObject = new PropertyPageObjectMoment();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.Text = sDescription;

            // Subscribed before SetTime, so if loading the time raises the event, the object page
            // receives it as well. The handler is removed on both exits below; a new delegate
            // built from the same target and method compares equal, so the removal finds the
            // handler.
            pageTime.EventListTimeTypeChanged += new PropertySelectTime.OnEventTimeTypeChanged(pageObject.OnEventTimeType);

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);

            sheet.AddPage(pageObject);
            sheet.AddPageTagAI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                pageTime.EventListTimeTypeChanged -= new PropertySelectTime.OnEventTimeTypeChanged(pageObject.OnEventTimeType);
                return true;
            }
            // The Cancel path removes the handler too, so pageTime is left without it on either
            // return.
            pageTime.EventListTimeTypeChanged -= new PropertySelectTime.OnEventTimeTypeChanged(pageObject.OnEventTimeType);
            return false;
        }
        #endregion

        #region AI Curr설정
        /// <summary>
        /// Shows only the analog tag page; no time or object page is offered for this command, and
        /// only obj.tag can change.
        /// </summary>
        public static bool ConfigAiCurr( OBJECT_AI_CURR obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag pagetag = new PropertyPageTag();

            sheet.AddPageTagAI(pagetag, obj.tag);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region AI 한시간, 한달, 한주 데이터설정
        /// <summary>
        /// Analog tag page followed by a time page that keeps its default UseToDataTime. Used by
        /// the seven commands grouped with AI_AVG in ChangeProperty.
        /// </summary>
        public static bool ConfigAiOneData( OBJECT_AI_ONE_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pagetime = new PropertySelectTime();

            pagetime.SetTime(obj.time);

            sheet.AddPageTagAI(pagetag, obj.tag);
            sheet.AddPage(pagetime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pagetime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
                return false;
        }
        #endregion

        #region AI 데이터 설정
        /// <summary>
        /// Same pages and read-back as ConfigAiOneData, but it fills OBJECT_AI_MULTI_DATA for the
        /// AI_TREND group.
        /// </summary>
        public static bool ConfigAiMultiData(OBJECT_AI_MULTI_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pagetime = new PropertySelectTime();

            pagetime.SetTime(obj.time);

            sheet.AddPageTagAI(pagetag, obj.tag);
            sheet.AddPage(pagetime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pagetime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region AI Alarm 설정
        /// <summary>
        /// Sheet for the ALARM command: object page captioned with the description, analog tag
        /// page, and a time page with UseToDataTime off. On OK it reads back object, time, then
        /// tag.
        /// </summary>
        public static bool ConfigAiAlarm(OBJECT_ALARM obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAlarm pageObject = new PropertyPageObjectAlarm();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);
            pageTime.UseToDataTime = false;

            sheet.AddPage(pageObject);
            sheet.AddPageTagAI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region AI Min_List 설정
        /// <summary>
        /// Object page and analog tag page only, with no time page; on OK it reads back the object
        /// and then the tag.
        /// </summary>
        public static bool ConfigAiMinList(OBJECT_AI_MIN_LIST obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAiMinList pageObject = new PropertyPageObjectAiMinList();
            PropertyPageTag pagetag = new PropertyPageTag();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);

            sheet.AddPage(pageObject);
            sheet.AddPageTagAI(pagetag, obj.tag);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion
        #region DI Curr설정
        /// <summary>
        /// Digital counterpart of ConfigAiCurr: a single digital tag page, and only obj.tag can
        /// change.
        /// </summary>
        public static bool ConfigDiCurr(OBJECT_DI_CURR obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag pagetag = new PropertyPageTag();

            sheet.AddPageTagDI(pagetag, obj.tag);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region DI 한시간, 한달, 한주 데이터설정
        /// <summary>
        /// Digital tag page plus a time page for the DI_THIS_MINUTE group; the time page keeps its
        /// default UseToDataTime.
        /// </summary>
        public static bool ConfigDiOneData( OBJECT_DI_ONE_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pagetime = new PropertySelectTime();

            pagetime.SetTime(obj.time);

            sheet.AddPageTagDI(pagetag, obj.tag);
            sheet.AddPage(pagetime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pagetime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region DI 데이터 설정
        /// <summary>
        /// Same pages as ConfigDiOneData, filling OBJECT_DI_MULTI_DATA for the DI_MINUTE_DATA
        /// group.
        /// </summary>
        public static bool ConfigDiMultiData(OBJECT_DI_MULTI_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pagetime = new PropertySelectTime();

            pagetime.SetTime(obj.time);

            sheet.AddPageTagDI(pagetag, obj.tag);
            sheet.AddPage(pagetime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pagetime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region DI Moment설정
        /// <summary>
        /// Same pages and read-back as ConfigAiMoment but with the digital tag page; it does not
        /// subscribe the object page to the time page's EventListTimeTypeChanged.
        /// </summary>
        public static bool ConfigDiMoment(OBJECT_MOMENT_DATA obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectMoment pageObject = new PropertyPageObjectMoment();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);

            sheet.AddPage(pageObject);
            sheet.AddPageTagDI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region DI Alarm 설정
        /// <summary>
        /// Same as ConfigAiAlarm except that the tag page comes from AddPageTagDI; used for
        /// DI_ALARM.
        /// </summary>
        public static bool ConfigDiAlarm(OBJECT_ALARM obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectAlarm pageObject = new PropertyPageObjectAlarm();
            PropertyPageTag pagetag = new PropertyPageTag();
            PropertySelectTime pageTime = new PropertySelectTime();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);
            pageTime.SetTime(obj.time);
            pageTime.UseToDataTime = false;

            sheet.AddPage(pageObject);
            sheet.AddPageTagDI(pagetag, obj.tag);
            sheet.AddPage(pageTime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                pageTime.GetTime(obj.time);
                PropertyRecv_Tag(pagetag, ref obj.tag);
                return true;
            }
            return false;
        }
        #endregion

        #region Etc

        #region Etc_multi_count 설정
        /// <summary>
        /// A time page only, with UseToDataTime off; on OK only obj.time is written back.
        /// </summary>
        public static bool ConfigEtcMultiCount( OBJECT_ETC_MULTI_COUNT obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertySelectTime pagetime = new PropertySelectTime();

            pagetime.SetTime(obj.time);
            pagetime.UseToDataTime = false;

            sheet.AddPage(pagetime);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pagetime.GetTime(obj.time);
                return true;
            }
            return false;
        }
        #endregion

        #region Etc Min_List 설정
        /// <summary>
        /// A single object page captioned with the description; on OK the page writes back into
        /// obj, and no time or tag page is involved.
        /// </summary>
        public static bool ConfigEtcMinList(OBJECT_ETC_MIN_LIST obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectEtcMinList pageObject = new PropertyPageObjectEtcMinList();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);

            sheet.AddPage(pageObject);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                return true;
            }
            return false;
        }
        #endregion

        #region DataBase 설정
        /// <summary>
        /// Same single-page pattern as ConfigEtcMinList, applied to OBJECT_ETC_DATABASE.
        /// </summary>
        public static bool ConfigEtcDatabase(OBJECT_ETC_DATABASE obj, string sDescription)
        {
            PropertySheetPublic sheet = new PropertySheetPublic();
            SetSheetTitle(sheet, sDescription);
            PropertyPageObjectEtcDatabase pageObject = new PropertyPageObjectEtcDatabase();

            pageObject.Text = sDescription;

            pageObject.SetItem(obj);

            sheet.AddPage(pageObject);

            if (sheet.ShowDialog() == DialogResult.OK)
            {
                pageObject.GetItem(obj);
                return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
}
