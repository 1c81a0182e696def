/*
 * Builds a Windows Forms main menu from a line-based menu script and attaches click handlers to
 * its items. LoadAutoBaseMenu opens the script and stores the caller's id-to-handler callback in a
 * static field. It then passes the reader to RecurseLoadMenu, which reads one line at a time and
 * recurses for each POPUP, so a single reader and a single line counter move through the whole
 * file. Syntax errors and ids the callback cannot resolve are not thrown; they become visible
 * "Error:" items in the menu. SeekMenuScript and the MenuScript00 to MenuScript99 handlers form a
 * fixed table of handlers, each of which runs one numbered user script.
 */
using System;
using System.Text;
using NetTools;
using AutoLibLocal;
using GraphicModule;

namespace LocalMain
{
    public class C_Menu
    {
        /// <summary>
        /// Turns the id field of a MENUITEM line into the handler for that item's Click event;
        /// returning null marks the id as unknown, and RecurseLoadMenu then shows an error item
        /// instead of the menu item.
        /// </summary>
        public delegate EventHandler CallBack(String id_buf);

        /// <summary>
        /// Set by LoadAutoBaseMenu and read by RecurseLoadMenu while items are created; being
        /// static, each new load replaces the callback used by the previous one.
        /// </summary>
        static CallBack procCallBack;

        public C_Menu()
        {
        }

        /// <summary>
        /// Returns null when no menu script reader can be opened; otherwise it returns a MainMenu
        /// even if parsing stopped early, because parse errors appear as "Error:" items inside the
        /// menu rather than as a null result.
        /// </summary>
        public static System.Windows.Forms.MainMenu LoadAutoBaseMenu(CallBack callback)
        {
            // Must be stored before RecurseLoadMenu runs, since every non-separator MENUITEM line
            // calls procCallBack to get its handler.
            procCallBack = callback;
            System.IO.TextReader reader;
            System.Windows.Forms.MainMenu hMenu = null;
            int line = 0;

            // Asks TotalConfig for a reader over the "Menu" script, giving it both the startup.mnu
            // and startup.mnux file names; a null reader ends the load with a null result.
            reader = TotalConfig.OpenOldNew("Menu", "startup.mnu", "startup.mnux");

            if (reader == null)
                return null;

            hMenu = new System.Windows.Forms.MainMenu();

            // The 1/0 result is ignored here; whatever items and error items were added before a
            // failure stay in the menu that is returned.
            RecurseLoadMenu(hMenu.MenuItems, reader, ref line);

            reader.Close();

            return hMenu;
        }

        /// <summary>
        /// Parses one BEGIN ... END block into hMenu and returns 1 when its END is reached or 0 on
        /// the first error. Each error first adds an error item to hMenu at the level where it
        /// happened. The reader and the line counter are shared with every nested call. A child
        /// call therefore consumes the lines up to and including its own END, and the parent
        /// continues from the next line. Line numbers in error items count from the start of the
        /// file.
        /// </summary>
        static int RecurseLoadMenu(System.Windows.Forms.Menu.MenuItemCollection hMenu, System.IO.TextReader reader, ref int line)
        {
            // Set by the block's first BEGIN; a second BEGIN in the same block is an error, and
            // any other command before BEGIN is also an error.
            bool p_begin = false;
            // Only ever read, in the end-of-input check after the loop; an END line returns from
            // inside the loop instead.
            bool p_end = false;
            String str;
            String command = "";
            String id_buf = "";
            String flags = "";
            // One parser is reused for every line: Set loads the line, and each GetString call
            // reads the next comma-separated field.
            CommaBlockString csv = new CommaBlockString();
            int Count = 0;

            while (true)
            {
                // Counted before the read, so the failed read at end of input also bumps the
                // counter, and an EOF error reports one past the last line.
                line++;
                str = reader.ReadLine();
                if (str == null)
                    break;
                // Blank lines are skipped, and so are lines whose first field is empty.
                if (str.Length == 0)
                    continue;

                csv.Set(str);
                csv.GetString(ref command);

                if (command.Length == 0) // 커멘드가 없으면... 
                    continue;


                // Commands are compared case-insensitively, so "begin", "Begin" and "BEGIN" all
                // open the block.
                if (String.Compare(command, "BEGIN", true) == 0)
                {
                    if (p_begin == true)
                    {
                        ErrorMenu(hMenu, command, line, "이미 begin으로 시작했음");
                        return 0;
                    }
                    p_begin = true;
                    continue;
                }
                // END closes this block only. Inside a POPUP it returns 1 to the parent call,
                // which then adds the popup and keeps reading its own lines.
                if (String.Compare(command, "END", true) == 0)
                {
                    if (p_begin != true)
                    {
                        ErrorMenu(hMenu, command, line, "BEGIN으로 시작하지 않았음");
                        return 0;
                    }
                    return 1;
                }
                // From here on, every command needs an open block; for example, a MENUITEM line
                // before any BEGIN is reported and stops the parse.
                if (p_begin != true)
                {
                    ErrorMenu(hMenu, command, line, "BEGIN으로 시작하지 않았음");
                    return 0;
                }



                if (String.Compare(command, "POPUP", true) == 0)
                { // 팝업을 만드는 루틴...

                    // The popup caption is unquoted but not trimmed, unlike a MENUITEM caption. A
                    // caption field with leading spaces does not start with a quote, so its quotes
                    // and escapes are left as written.
                    csv.GetString(ref command);
                    ConvertStringToReal(ref command);
                    System.Windows.Forms.MenuItem newmenu = new System.Windows.Forms.MenuItem(command);
                    // The nested call reads the popup's own BEGIN ... END block from the same
                    // reader; its items go into newmenu.MenuItems, not into hMenu.
                    int top_result = RecurseLoadMenu(newmenu.MenuItems, reader, ref line);
                    // The popup is added before the child's result is checked, so a failed submenu
                    // still appears with its partial items and error item. The 0 is then passed up
                    // to every enclosing call.
                    hMenu.Add(newmenu);

                    if (top_result == 0)
                        return 0;

                    ++Count;
                }
                else if (String.Compare(command, "MENUITEM", true) == 0)	// 메뉴 아템 만드는 루틴 
                {
                    csv.GetString(ref command);
                    // Trimmed before unquoting, so a caption such as  "Open"  with spaces around
                    // the quotes still has its quotes removed.
                    command = command.Trim();
                    ConvertStringToReal(ref command);
                    System.Windows.Forms.MenuItem newmenu;
                    EventHandler handler;

                    // Checked after unquoting, so both SEPARATOR and "SEPARATOR" in quotes produce
                    // a separator; a separator line reads no id, flags or shortcut fields.
                    if (String.Compare(command, "SEPARATOR", true) == 0)
                    {
                        // Windows Forms draws a MenuItem whose text is "-" as a separator line,
                        // and the item gets no handler.
                        newmenu = new System.Windows.Forms.MenuItem("-");
                        hMenu.Add(newmenu);
                    }
                    else
                    {
                        handler = null;

                        csv.GetString(ref id_buf);

                        newmenu = new System.Windows.Forms.MenuItem(command);
                        // The id field is passed to the callback as raw text; the callback alone
                        // decides what counts as a valid id.
                        handler = procCallBack(id_buf);

                        // An unknown id adds an error item and skips this item, but it does not
                        // stop parsing; the next line is still read.
                        if (handler == null)
                        {
                            ErrorMenu(hMenu, id_buf, line, "알 수 없는 ID");
                        }
                        else
                        {
                            newmenu.Click += handler;

                            csv.GetString(ref flags);

                            // Only one flag is read. Empty means none, GRAYED disables the item,
                            // CHECKED shows a check mark, and HELP is accepted with no effect; any
                            // other text stops the parse.
                            if (flags.Length == 0)
                            {
                            }
                            else if (String.Compare(flags, "GRAYED", true) == 0)
                                newmenu.Enabled = false;

                            else if (String.Compare(flags, "CHECKED", true) == 0)
                                newmenu.Checked = true;
                            else if (String.Compare(flags, "HELP", true) == 0)
                            {
                            }
                            else
                            {
                                ErrorMenu(hMenu, flags, line, "알 수 없는 Flags");
                                return 0;
                            }

                            String shortcut = "";
                            // The optional fourth field is a shortcut; it is trimmed, and an empty
                            // value leaves the item without one.
                            csv.GetString(ref shortcut);
                            shortcut = shortcut.Trim();

                            if (shortcut.Length > 0)
                            {
                                try
                                {
                                    // Enum.Parse without ignoreCase matches Shortcut member names
                                    // exactly as written: "CtrlS" sets Ctrl+S, while "ctrls"
                                    // throws and is reported as an unknown shortcut.
                                    newmenu.Shortcut = (System.Windows.Forms.Shortcut)Enum.Parse(typeof(System.Windows.Forms.Shortcut), shortcut);
                                }
                                catch
                                {
                                    ErrorMenu(hMenu, shortcut, line, "알 수 없는 Shortcut");
                                    return 0;
                                }
                            }

                            // Reached only after the handler, flags and shortcut have all been
                            // accepted, so no half-configured item is added.
                            hMenu.Add(newmenu);
                        }

                    }


                    ++Count;
                }
                else
                {
                    // Unknown commands stop the parse; the message text follows the language
                    // reported by Tools, with English as the fallback.
                    if (Tools.IsLangKorean()) ErrorMenu(hMenu, command, line, "새로운 메뉴 ID");
                    else if (Tools.IsLangChinese()) ErrorMenu(hMenu, command, line, "新菜单的ID");
                    else ErrorMenu(hMenu, command, line, "Unknown command");
                    return 0;
                }
            }	//while (1) 

            // The loop exits only when the reader runs out of lines, so reaching this point means
            // the block had no END. The caller receives 0 after an "END not found" item is added.
            if (p_end != true)
            {
                if (Tools.IsLangKorean()) ErrorMenu(hMenu, command, line, "END로 끝나지 않음");
                else if (Tools.IsLangChinese()) ErrorMenu(hMenu, command, line, "以END无法结束");
                else ErrorMenu(hMenu, command, line, "END not found");
                return 0;
            }
            return 1;
        }

        static void ErrorMenu(System.Windows.Forms.Menu.MenuItemCollection hMenu, String command, int line, String str)
        {
            String errorstring = String.Format("Error:{0}(Line-{1}){2}", command, line, str);
            System.Windows.Forms.MenuItem error_message = new System.Windows.Forms.MenuItem(errorstring);
            hMenu.Add(error_message);
        }

        /// <summary>
        /// Replaces str only when it is wrapped in double quotes. The quotes are removed,
        /// backslash-t becomes a tab, and any other backslash pair is kept as written. Unquoted
        /// text, and text that is empty, is left unchanged.
        /// </summary>
        static void ConvertStringToReal(ref String str)
        {
            String buffer = "";
            bool backsplash = false;

            if (str.Length == 0)
                return;

            // Both the first and the last character must be quotes. A lone " passes both tests, so
            // the loop runs zero times and str becomes an empty string.
            if (str[0] != '"')
                return;

            if (str[str.Length - 1] != '"')
                return;

            // Walks only the characters between the quotes. A backslash sets a pending flag, and
            // the next character decides the output. For example, "File\tCtrl+O" in quotes becomes
            // File, a tab, then Ctrl+O.
            for (int i = 1; i < str.Length - 1; i++)
            {
                if (backsplash)
                {
                    if (str[i] == 't')
                        buffer += '\t';
                    else
                    {
                        // Other escapes are not interpreted: \n stays as the two characters
                        // backslash and n, and \" keeps its backslash.
                        buffer += '\\';
                        buffer += str[i];
                    }
                    backsplash = false;
                }
                else if (str[i] == '\\')
                    backsplash = true;
                else
                    buffer += str[i];
            }
            // A backslash just before the closing quote leaves the flag set when the loop ends, so
            // that backslash is dropped from the result.
            str = buffer;
        }

        /// <summary>
        /// Maps ids 0 through 99 to the matching MenuScriptNN handler, creating a new delegate on
        /// each call. Any id outside that range, including negative ones, returns null, which
        /// matches the CallBack convention for an unknown id.
        /// </summary>
        public static EventHandler SeekMenuScript(int id)
        {
            if (id == 0) return new EventHandler(MenuScript00);
            else if (id == 1) return new EventHandler(MenuScript01);
            else if (id == 2) return new EventHandler(MenuScript02);
            else if (id == 3) return new EventHandler(MenuScript03);
            else if (id == 4) return new EventHandler(MenuScript04);
            else if (id == 5) return new EventHandler(MenuScript05);
            else if (id == 6) return new EventHandler(MenuScript06);
            else if (id == 7) return new EventHandler(MenuScript07);
            else if (id == 8) return new EventHandler(MenuScript08);
            else if (id == 9) return new EventHandler(MenuScript09);
            else if (id == 10) return new EventHandler(MenuScript10);
            else if (id == 11) return new EventHandler(MenuScript11);
            else if (id == 12) return new EventHandler(MenuScript12);
            else if (id == 13) return new EventHandler(MenuScript13);
            else if (id == 14) return new EventHandler(MenuScript14);
            else if (id == 15) return new EventHandler(MenuScript15);
            else if (id == 16) return new EventHandler(MenuScript16);
            else if (id == 17) return new EventHandler(MenuScript17);
            else if (id == 18) return new EventHandler(MenuScript18);
            else if (id == 19) return new EventHandler(MenuScript19);
            else if (id == 20) return new EventHandler(MenuScript20);
            else if (id == 21) return new EventHandler(MenuScript21);
            else if (id == 22) return new EventHandler(MenuScript22);
            else if (id == 23) return new EventHandler(MenuScript23);
            else if (id == 24) return new EventHandler(MenuScript24);
            else if (id == 25) return new EventHandler(MenuScript25);
            else if (id == 26) return new EventHandler(MenuScript26);
            else if (id == 27) return new EventHandler(MenuScript27);
            else if (id == 28) return new EventHandler(MenuScript28);
            else if (id == 29) return new EventHandler(MenuScript29);
            else if (id == 30) return new EventHandler(MenuScript30);
            else if (id == 31) return new EventHandler(MenuScript31);
            else if (id == 32) return new EventHandler(MenuScript32);
            else if (id == 33) return new EventHandler(MenuScript33);
            else if (id == 34) return new EventHandler(MenuScript34);
            else if (id == 35) return new EventHandler(MenuScript35);
            else if (id == 36) return new EventHandler(MenuScript36);
            else if (id == 37) return new EventHandler(MenuScript37);
            else if (id == 38) return new EventHandler(MenuScript38);
            else if (id == 39) return new EventHandler(MenuScript39);
            else if (id == 40) return new EventHandler(MenuScript40);
            else if (id == 41) return new EventHandler(MenuScript41);
            else if (id == 42) return new EventHandler(MenuScript42);
            else if (id == 43) return new EventHandler(MenuScript43);
            else if (id == 44) return new EventHandler(MenuScript44);
            else if (id == 45) return new EventHandler(MenuScript45);
            else if (id == 46) return new EventHandler(MenuScript46);
            else if (id == 47) return new EventHandler(MenuScript47);
            else if (id == 48) return new EventHandler(MenuScript48);
            else if (id == 49) return new EventHandler(MenuScript49);
            else if (id == 50) return new EventHandler(MenuScript50);
            else if (id == 51) return new EventHandler(MenuScript51);
            else if (id == 52) return new EventHandler(MenuScript52);
            else if (id == 53) return new EventHandler(MenuScript53);
            else if (id == 54) return new EventHandler(MenuScript54);
            else if (id == 55) return new EventHandler(MenuScript55);
            else if (id == 56) return new EventHandler(MenuScript56);
            else if (id == 57) return new EventHandler(MenuScript57);
            else if (id == 58) return new EventHandler(MenuScript58);
            else if (id == 59) return new EventHandler(MenuScript59);
            else if (id == 60) return new EventHandler(MenuScript60);
            else if (id == 61) return new EventHandler(MenuScript61);
            else if (id == 62) return new EventHandler(MenuScript62);
            else if (id == 63) return new EventHandler(MenuScript63);
            else if (id == 64) return new EventHandler(MenuScript64);
            else if (id == 65) return new EventHandler(MenuScript65);
            else if (id == 66) return new EventHandler(MenuScript66);
            else if (id == 67) return new EventHandler(MenuScript67);
            else if (id == 68) return new EventHandler(MenuScript68);
            else if (id == 69) return new EventHandler(MenuScript69);
            else if (id == 70) return new EventHandler(MenuScript70);
            else if (id == 71) return new EventHandler(MenuScript71);
            else if (id == 72) return new EventHandler(MenuScript72);
            else if (id == 73) return new EventHandler(MenuScript73);
            else if (id == 74) return new EventHandler(MenuScript74);
            else if (id == 75) return new EventHandler(MenuScript75);
            else if (id == 76) return new EventHandler(MenuScript76);
            else if (id == 77) return new EventHandler(MenuScript77);
            else if (id == 78) return new EventHandler(MenuScript78);
            else if (id == 79) return new EventHandler(MenuScript79);
            else if (id == 80) return new EventHandler(MenuScript80);
            else if (id == 81) return new EventHandler(MenuScript81);
            else if (id == 82) return new EventHandler(MenuScript82);
            else if (id == 83) return new EventHandler(MenuScript83);
            else if (id == 84) return new EventHandler(MenuScript84);
            else if (id == 85) return new EventHandler(MenuScript85);
            else if (id == 86) return new EventHandler(MenuScript86);
            else if (id == 87) return new EventHandler(MenuScript87);
            else if (id == 88) return new EventHandler(MenuScript88);
            else if (id == 89) return new EventHandler(MenuScript89);
            else if (id == 90) return new EventHandler(MenuScript90);
            else if (id == 91) return new EventHandler(MenuScript91);
            else if (id == 92) return new EventHandler(MenuScript92);
            else if (id == 93) return new EventHandler(MenuScript93);
            else if (id == 94) return new EventHandler(MenuScript94);
            else if (id == 95) return new EventHandler(MenuScript95);
            else if (id == 96) return new EventHandler(MenuScript96);
            else if (id == 97) return new EventHandler(MenuScript97);
            else if (id == 98) return new EventHandler(MenuScript98);
            else if (id == 99) return new EventHandler(MenuScript99);
            else return null;
        }

        /// <summary>
        /// Each handler ignores its sender and event arguments and passes its own fixed number to
        /// ScriptFunctionMenu.PlayMenuUserScript; for example, MenuScript00 plays script 0.
        /// </summary>
        static void MenuScript00(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(0); }
        static void MenuScript01(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(1); }
        static void MenuScript02(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(2); }
        static void MenuScript03(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(3); }
        static void MenuScript04(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(4); }
        static void MenuScript05(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(5); }
        static void MenuScript06(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(6); }
        static void MenuScript07(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(7); }
        static void MenuScript08(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(8); }
        static void MenuScript09(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(9); }
        static void MenuScript10(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(10); }
        static void MenuScript11(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(11); }
        static void MenuScript12(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(12); }
        static void MenuScript13(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(13); }
        static void MenuScript14(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(14); }
        static void MenuScript15(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(15); }
        static void MenuScript16(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(16); }
        static void MenuScript17(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(17); }
        static void MenuScript18(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(18); }
        static void MenuScript19(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(19); }
        static void MenuScript20(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(20); }
        static void MenuScript21(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(21); }
        static void MenuScript22(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(22); }
        static void MenuScript23(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(23); }
        static void MenuScript24(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(24); }
        static void MenuScript25(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(25); }
        static void MenuScript26(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(26); }
        static void MenuScript27(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(27); }
        static void MenuScript28(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(28); }
        static void MenuScript29(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(29); }
        static void MenuScript30(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(30); }
        static void MenuScript31(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(31); }
        static void MenuScript32(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(32); }
        static void MenuScript33(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(33); }
        static void MenuScript34(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(34); }
        static void MenuScript35(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(35); }
        static void MenuScript36(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(36); }
        static void MenuScript37(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(37); }
        static void MenuScript38(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(38); }
        static void MenuScript39(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(39); }
        static void MenuScript40(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(40); }
        static void MenuScript41(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(41); }
        static void MenuScript42(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(42); }
        static void MenuScript43(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(43); }
        static void MenuScript44(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(44); }
        static void MenuScript45(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(45); }
        static void MenuScript46(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(46); }
        static void MenuScript47(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(47); }
        static void MenuScript48(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(48); }
        static void MenuScript49(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(49); }
        static void MenuScript50(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(50); }
        static void MenuScript51(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(51); }
        static void MenuScript52(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(52); }
        static void MenuScript53(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(53); }
        static void MenuScript54(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(54); }
        static void MenuScript55(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(55); }
        static void MenuScript56(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(56); }
        static void MenuScript57(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(57); }
        static void MenuScript58(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(58); }
        static void MenuScript59(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(59); }
        static void MenuScript60(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(60); }
        static void MenuScript61(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(61); }
        static void MenuScript62(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(62); }
        static void MenuScript63(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(63); }
        static void MenuScript64(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(64); }
        static void MenuScript65(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(65); }
        static void MenuScript66(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(66); }
        static void MenuScript67(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(67); }
        static void MenuScript68(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(68); }
        static void MenuScript69(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(69); }
        static void MenuScript70(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(70); }
        static void MenuScript71(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(71); }
        static void MenuScript72(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(72); }
        static void MenuScript73(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(73); }
        static void MenuScript74(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(74); }
        static void MenuScript75(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(75); }
        static void MenuScript76(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(76); }
        static void MenuScript77(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(77); }
        static void MenuScript78(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(78); }
        static void MenuScript79(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(79); }
        static void MenuScript80(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(80); }
        static void MenuScript81(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(81); }
        static void MenuScript82(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(82); }
        static void MenuScript83(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(83); }
        static void MenuScript84(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(84); }
        static void MenuScript85(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(85); }
        static void MenuScript86(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(86); }
        static void MenuScript87(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(87); }
        static void MenuScript88(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(88); }
        static void MenuScript89(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(89); }
        static void MenuScript90(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(90); }
        static void MenuScript91(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(91); }
        static void MenuScript92(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(92); }
        static void MenuScript93(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(93); }
        static void MenuScript94(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(94); }
        static void MenuScript95(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(95); }
        static void MenuScript96(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(96); }
        static void MenuScript97(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(97); }
        static void MenuScript98(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(98); }
        static void MenuScript99(Object sender, EventArgs e) { GraphicModule.ScriptFunctionMenu.PlayMenuUserScript(99); }

    }
}
