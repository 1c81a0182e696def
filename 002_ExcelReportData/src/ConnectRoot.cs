/*
 * Gives a caller one object through which it reads and writes report cells, edits cell commands,
 * shows setup dialogs and resolves auto-save paths. The constructor sets the UI culture, loads the
 * member list and the connection strings. Most methods then pass the cell text, memberArr and
 * dsnList to static BasicRptTool routines. Report settings live in the shared static
 * BasicRptTool.reportConfig. A request file read by isExcelReportOpenFileExist fills that config's
 * file name, sheet, report time and flags. Later calls return each flag once and then clear it.
 */
using System;
using System.Collections;
using AutoLibLocal;

namespace ExcelReportData
{
	public class ConnectRoot
	{
        /// <summary>
        /// The list of member entries, loaded when the object is built. The same reference goes to
        /// BasicRptTool, the edit-code helpers and the change helpers. loadConfigBox sets it to the
        /// dialog's list when OK is pressed.
        /// </summary>
        public ArrayList memberArr;
        /// <summary>
        /// Holds the current ReportExecutionContext, or null when no report run is open. Only one
        /// is kept at a time.
        /// </summary>
        private ReportExecutionContext reportExecutionScope;
        /// <summary>
        /// Connection strings loaded in the constructor. They are passed to every cell read, write
        /// and change helper.
        /// </summary>
        public ConnectionStringList dsnList = new ConnectionStringList();
        /// <summary>
        /// BasicRptTool's initialisation runs before the stored config is loaded into memberArr.
        /// The default-member check runs after the load, and the connection strings load last.
        /// </summary>
        public ConnectRoot()
        {
            LanguageTool.ChangeUICulture();

            memberArr = new ArrayList();

            BasicRptTool.excelReportDataInitValiableSetting();
            BasicRptTool.loadExcelReportConfigData(this.memberArr);
            BasicRptTool.CheckAndAddDefaultMemberArrayData(this.memberArr);

			dsnList.ConnectionStringLoad();
        }
        // 리포트 실행 범위를 시작한다. 이전 실행 범위는 먼저 정리한다.
        public bool beginReportExecution()
        {
            // Ending first means a second begin without an end disposes the earlier scope instead
            // of overwriting it. If Begin throws, the field is left null and the caller gets
            // false.
            endReportExecution();
            try
            {
                reportExecutionScope = ReportExecutionCoordinator.Begin(DateTime.Now);
                return true;
            }
            catch
            {
                reportExecutionScope = null;
                return false;
            }
        }

        public void endReportExecution()
        {
            // The field is copied to a local and cleared before Dispose. A repeated or re-entrant
            // call then finds null and does nothing. Any exception from Dispose is swallowed.
            ReportExecutionContext scope = reportExecutionScope;
            reportExecutionScope = null;
            if (scope == null) return;
            try { scope.Dispose(); }
            catch { }
        }
		public int getCellDataReadLineCount(string buf)
		{
            // BasicRptTool's count is cast to int before it is returned.
            return (int)BasicRptTool.getCellDataReadLineCount(memberArr, buf);
        }
		public string getCellDataValue(string buf,int nColumn,int nRow)
		{
            // Null, empty or non-command text comes back unchanged. Only text whose first
            // character is the configured start character reaches BasicRptTool.
            if (buf == null) return buf;
            if (buf.Length == 0) return buf;

            // The start character is cStartCode at nCommandStartDataCode modulo
            // nSeperateCharCount, which keeps the index below that count. For example, a code of
            // 12 with a count of 10 selects index 2.
            if (buf[0] != BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount]) 
            {
                return buf;
            }

            string tagValue = BasicRptTool.getMainCellDataValue(dsnList, this.memberArr, buf, nColumn, nRow);
            return tagValue;
        }
		public uint getMultiCellDataRowCount(string buf)
		{
            return BasicRptTool.getMultiCellDataRowCount(dsnList, this.memberArr,buf);
        }
		public int getMultiCellDataColumnCount()
		{
            return BasicRptTool.getMultiCellDataColumnCount();
        }
		public string getCellDataNoneString(string buf)
		{
			return BasicRptTool.getCurrCommandNoneString(memberArr,buf);
		}
        /// <summary>
        /// Returns the full path of the report template. A file name with no directory part
        /// (GetDirectoryName gives "") is placed under path\ExcelReport. For example, "Daily.xlsx"
        /// with path "D:\App" gives "D:\App\ExcelReport\Daily.xlsx". A name that already has a
        /// directory is returned as stored. The combined path is not written back to the config.
        /// </summary>
        public string readCurrentReportFileName()
        {
            string targetFileName = System.IO.Path.GetDirectoryName(BasicRptTool.reportConfig.filename);
            if (targetFileName.Length == 0)
            {
                targetFileName = BasicRptTool.reportConfig.path + "\\ExcelReport\\" + BasicRptTool.reportConfig.filename;
                return targetFileName;
            }
            return BasicRptTool.reportConfig.filename;
        }
        public string readCurrentReportSheetName()
        {
            return BasicRptTool.reportConfig.sheetName;
        }
        /// <summary>
        /// Consumes one pending request file from the ExcelReportTemp folder. It reads one
        /// comma-separated line: file name and sheet name, then optional fields for the print flag,
        /// the Excel-close flag, year, month, day and hour, and the auto-save flag. The file is
        /// deleted afterwards, so each request is handled once. When no file exists, the config is
        /// left untouched.
        /// </summary>
        void getMainSendDataToExcelReportData()
        {
            string targetFileName = "";
            int[] sTime = new int[4];
            int i;
			// Tries AutoPrn0000.TXT through AutoPrn9999.TXT and stops at the first that exists.
			// The counter is padded to four digits, so i = 7 gives AutoPrn0007.TXT.
			for (i = 0; i < 10000; i++)
            {
				targetFileName = string.Format("C:\\ExcelReportTemp\\AutoPrn{1,4:d04}.TXT", BasicRptTool.reportConfig.path, i);
				// Without drive letters (Mono on Linux) the folder is /ExcelReportTemp.
				if (System.IO.Path.DirectorySeparatorChar == '/') targetFileName = targetFileName.Substring(2).Replace('\\', '/');
				if (System.IO.File.Exists(targetFileName) == true) break;
            }
            // The loop ran to the end without finding any file.
            if (i >= 10000) return;

            System.IO.FileStream stm = System.IO.File.OpenRead(targetFileName);
            if (stm == null) return;
            NetTools.CommaBlockString	cRet = new NetTools.CommaBlockString();
            string line = "";
            // The file name is cleared before parsing. An empty or unreadable first line then
            // leaves bOpenFileExist false at the end.
            BasicRptTool.reportConfig.filename = "";

            if (NetTools.Tools.TextGetOneLine(stm, ref line) == true)
            {
                if (line.Length > 0)
                {
                    cRet.Set(line);
                    cRet.GetString(ref BasicRptTool.reportConfig.filename);
                    cRet.GetString(ref BasicRptTool.reportConfig.sheetName);

                    // Each optional field is read only while the line has more data. A missing
                    // print or close flag counts as false.
                    if (cRet.IsEOS() == false)
                    {
                        cRet.GetInt(ref i);
                        // Only the value 1 sets the flag. A 0, a 2 or any other number clears it.
                        BasicRptTool.reportConfig.bPrintFileExist = (i == 1) ? true : false;
                    }
                    else
                        BasicRptTool.reportConfig.bPrintFileExist = false;

                    if (cRet.IsEOS() == false)
                    {
                        cRet.GetInt(ref i);
                        BasicRptTool.reportConfig.bExcelProgramClose = (i == 1) ? true : false;
                    }
                    else
                        BasicRptTool.reportConfig.bExcelProgramClose = false;

                    if (cRet.IsEOS() == false)
                    {
                        cRet.GetInt(ref sTime[0]);
                        cRet.GetInt(ref sTime[1]);
                        cRet.GetInt(ref sTime[2]);
                        cRet.GetInt(ref sTime[3]);

                        // Out-of-range parts are replaced by defaults so the DateTime constructor
                        // does not throw. The day is checked against getmonthlimit for the clamped
                        // year and month. For example, 2023, 13, 5, 24 becomes month 1 and hour 0.
                        if (sTime[0] < 1900 || sTime[0] > 9999) sTime[0] = 1900;
                        if (sTime[1] < 1 || sTime[1] > 12) sTime[1] = 1;
                        if (sTime[2] < 1 || sTime[2] > NetTools.TimeUtil.getmonthlimit(sTime[0], sTime[1])) sTime[2] = 1;
                        if (sTime[3] < 0 || sTime[3] > 23) sTime[3] = 0;

                        // Minutes and seconds are always zero, so the report time has hour
                        // resolution.
                        BasicRptTool.reportConfig.dt = new DateTime(sTime[0], sTime[1], sTime[2], sTime[3], 0, 0, 0);
                    }
                    else
                    {
                        // With no date fields, the current time is used, cut down to the hour.
                        DateTime dt = DateTime.Now;
                        BasicRptTool.reportConfig.dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0, 0);
                    }

					// 자동저장 플래그
					cRet.GetInt(ref i);
					// The auto-save flag is set only by the value 1.
					BasicRptTool.reportConfig.bAutoSaveExist = (i == 1) ? true : false;
				}
            }

			// An open request is flagged only when a non-empty file name was read.
			BasicRptTool.reportConfig.bOpenFileExist = (BasicRptTool.reportConfig.filename.Length > 0) ? true : false;

            stm.Close();
            System.IO.File.Delete(targetFileName);
        }

		/// <summary>
		/// Fills the setup dialog from reportConfig and hands it the same member list to edit. On
		/// OK, it stores the two codes (index modulo nSeperateCharCount) and the minute-list date
		/// range, saves the member list and maybe the auto-save policy. The codes are assigned
		/// before the dates. If building a date throws, for example for day 31 in a 30-day month,
		/// the codes are reset to 4 and 10. The start date keeps any value it was given before the
		/// throw. The method always returns 1.
		/// </summary>
		public int loadConfigBox()
		{
            ExcelReportConfig dlg = new ExcelReportConfig();
            int i;

            if (this.memberArr == null) this.memberArr = new ArrayList();

            dlg.memberArr = this.memberArr;

            i = (BasicRptTool.reportConfig.code.nCommandStartDataCode);
            dlg.comboBox_Start_Data.Text = "";
            // Appending the char to "" turns the code character into the combo box's text.
            dlg.comboBox_Start_Data.Text += BasicRptTool.reportConfig.cStartCode[i % BasicRptTool.nSeperateCharCount];

            i =  (BasicRptTool.reportConfig.code.nCommandSeperateCode);
            dlg.comboBox_Command_Type.Text = "";
            dlg.comboBox_Command_Type.Text += BasicRptTool.reportConfig.cStartCode[i % BasicRptTool.nSeperateCharCount];

            dlg.numericUpDown_sYear.Value = BasicRptTool.reportConfig.minListStartDt.Year;
            dlg.numericUpDown_sMonth.Value = BasicRptTool.reportConfig.minListStartDt.Month;
            dlg.numericUpDown_sDay.Value = BasicRptTool.reportConfig.minListStartDt.Day;
            dlg.numericUpDown_sHour.Value = BasicRptTool.reportConfig.minListStartDt.Hour;
            dlg.numericUpDown_sMinute.Value = BasicRptTool.reportConfig.minListStartDt.Minute;
            dlg.numericUpDown_eYear.Value = BasicRptTool.reportConfig.minListEndDt.Year;
            dlg.numericUpDown_eMonth.Value = BasicRptTool.reportConfig.minListEndDt.Month;
            dlg.numericUpDown_eDay.Value = BasicRptTool.reportConfig.minListEndDt.Day;
            dlg.numericUpDown_eHour.Value = BasicRptTool.reportConfig.minListEndDt.Hour;
            dlg.numericUpDown_eMinute.Value = BasicRptTool.reportConfig.minListEndDt.Minute;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    BasicRptTool.reportConfig.code.nCommandStartDataCode = dlg.comboBox_Start_Data.SelectedIndex % BasicRptTool.nSeperateCharCount;
                    BasicRptTool.reportConfig.code.nCommandSeperateCode = dlg.comboBox_Command_Type.SelectedIndex % BasicRptTool.nSeperateCharCount;

                    BasicRptTool.reportConfig.minListStartDt = new DateTime((int)dlg.numericUpDown_sYear.Value, (int)dlg.numericUpDown_sMonth.Value, (int)dlg.numericUpDown_sDay.Value, (int)dlg.numericUpDown_sHour.Value, (int)dlg.numericUpDown_sMinute.Value, 0);
                    BasicRptTool.reportConfig.minListEndDt = new DateTime((int)dlg.numericUpDown_eYear.Value, (int)dlg.numericUpDown_eMonth.Value, (int)dlg.numericUpDown_eDay.Value, (int)dlg.numericUpDown_eHour.Value, (int)dlg.numericUpDown_eMinute.Value, 0);
                }
                catch
                {
                    BasicRptTool.reportConfig.code.nCommandStartDataCode = 4;
                    BasicRptTool.reportConfig.code.nCommandSeperateCode = 10;
                }
                // The dialog's list replaces memberArr. It is then saved and checked for default
                // members. The auto-save policy is saved only if the dialog reports it changed.
                this.memberArr = dlg.memberArr;

                BasicRptTool.saveExcelReportConfigData(this.memberArr);
                BasicRptTool.CheckAndAddDefaultMemberArrayData(this.memberArr);
                SaveAutoSavePolicy(dlg);
            }

            return 1;
		}

        /// <summary>
        /// Does nothing unless the dialog marks the policy as changed. Save validates the policy
        /// and throws on an invalid one. Any failure is logged with the exception type name and
        /// shown in Korean or English. The failure is not rethrown, so the rest of the config save
        /// stands.
        /// </summary>
        private static void SaveAutoSavePolicy(ExcelReportConfig dlg)
        {
            if (!dlg.AutoSavePolicyChanged) return;
            try
            {
                ExcelReportSavePolicy policy = dlg.GetAutoSavePolicy();
                ExcelReportSavePolicyStore.Save(policy);
                ReportDiagnosticLog.Write("AutoSave.PolicySaved",
                    "preset={0} existing={1}", policy.Preset, policy.ExistingFilePolicy);
            }
            catch (Exception ex)
            {
                ReportDiagnosticLog.WriteError("AutoSave.PolicySaveFailed", ex.GetType().Name);
                if (NetTools.Tools.IsLangKorean())
                    System.Windows.Forms.MessageBox.Show("자동 저장 설정을 저장하지 못했습니다.\n" + ex.Message, "자동 저장 설정");
                else
                    System.Windows.Forms.MessageBox.Show("Could not save the auto save settings.\n" + ex.Message, "Auto save settings");
            }
        }

        /// <summary>
        /// Returns true only when OK is pressed and the new time differs from the old one. The old
        /// value keeps minutes and seconds, but the new one has them set to zero. So a stored 10:30
        /// left at hour 10 in the dialog becomes 10:00 and still returns true.
        /// </summary>
        public bool loadTimeChangeBox()
		{
            DateTime oldDataTime = new DateTime(BasicRptTool.reportConfig.dt.Year, BasicRptTool.reportConfig.dt.Month, BasicRptTool.reportConfig.dt.Day,
                BasicRptTool.reportConfig.dt.Hour, BasicRptTool.reportConfig.dt.Minute, BasicRptTool.reportConfig.dt.Second);
            ReportingTimeDlg dlg = new ReportingTimeDlg();
            dlg.numericUpDown_year.Value = BasicRptTool.reportConfig.dt.Year;
            dlg.numericUpDown_month.Value = BasicRptTool.reportConfig.dt.Month;
			dlg.numericUpDown_day.Value = BasicRptTool.reportConfig.dt.Day;
			dlg.numericUpDown_hour.Value = BasicRptTool.reportConfig.dt.Hour;
            if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
                BasicRptTool.reportConfig.dt = new DateTime((int)dlg.numericUpDown_year.Value, (int)dlg.numericUpDown_month.Value, (int)dlg.numericUpDown_day.Value, (int)dlg.numericUpDown_hour.Value, 0, 0);
                if (oldDataTime == BasicRptTool.reportConfig.dt) return false; // 변경 없음: 갱신 불필요

                return true;
			}
            return false;
		}
		/// <summary>
		/// Each call wraps the current memberArr in a new ExcelReportDataEditCode. The insert call
		/// passes true as its second argument.
		/// </summary>
		public string insertCellInputCommand(string data)
		{
            ExcelReportDataEditCode exceldata = new ExcelReportDataEditCode(this.memberArr);
            return exceldata.insertCellInputCommand(data, true);
		}
        public string modifyCellInputCommand(string data)
        {
            ExcelReportDataEditCode exceldata = new ExcelReportDataEditCode(this.memberArr);
            return exceldata.modifyCellInputCommand(data);
        }

        /// <summary>
        /// Reads a request file only when no open request is pending. It returns the flag and
        /// clears it, so each request reports true once. The print and auto-save flags set by the
        /// same file are cleared only by their own methods.
        /// </summary>
        public bool isExcelReportOpenFileExist()
        {
            if(BasicRptTool.reportConfig.bOpenFileExist == false)
                getMainSendDataToExcelReportData();
            
            bool bRet = BasicRptTool.reportConfig.bOpenFileExist;
            BasicRptTool.reportConfig.bOpenFileExist = false;
            
            return bRet;
        }
        /// <summary>
        /// Read-and-clear: a second call returns false until another request file sets the flag.
        /// </summary>
        public bool isExcelReportAutoPrintExist()
        {
            bool bRet = BasicRptTool.reportConfig.bPrintFileExist;
            BasicRptTool.reportConfig.bPrintFileExist = false;
            return bRet;
        }

		public bool isExcelReportAutoSaveExist()
		{
			bool bRet = BasicRptTool.reportConfig.bAutoSaveExist;
			BasicRptTool.reportConfig.bAutoSaveExist = false;
			return bRet;
		}

		/// <summary>
		/// Formats the report time with fixed-width number fields, for example 2024-03-05 09:00:00,
		/// instead of a culture date pattern.
		/// </summary>
		public string GetSelectedDateTime()
		{
            string sRet;

            DateTime dt = BasicRptTool.reportConfig.dt;
            sRet = String.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return sRet;
        }

        /// <summary>
        /// The reservation from the last successful GetAutoSaveTargetPath. It is held until
        /// EndAutoSave or the next path request.
        /// </summary>
        private ExcelReportSaveReservation autoSaveReservation;

        public void EndAutoSave()
        {
            // The field is cleared before Dispose, so a repeated call finds null.
            ExcelReportSaveReservation reservation = autoSaveReservation;
            autoSaveReservation = null;
            if (reservation != null) reservation.Dispose();
        }

        /// <summary>
        /// Releases any earlier reservation first, then loads the stored policy. Load falls back to
        /// the default and logs a warning on bad data. It then acquires a reservation for the
        /// workbook using the report time and the current time, and returns its path. On failure it
        /// logs the exception type and rethrows. The field is then null, because EndAutoSave has
        /// already cleared it.
        /// </summary>
        public string GetAutoSaveTargetPath(string workbookName)
        {
            try
            {
                EndAutoSave();
                ExcelReportSavePolicy policy = ExcelReportSavePolicyStore.Load();
                autoSaveReservation = ExcelReportSaveReservation.Acquire(
                    policy, workbookName, BasicRptTool.reportConfig.dt, DateTime.Now);

                ReportDiagnosticLog.Write("AutoSave.Resolve", "preset={0} existing={1}",
                    policy.Preset, policy.ExistingFilePolicy);
                return autoSaveReservation.Path;
            }
            catch (Exception ex)
            {
                ReportDiagnosticLog.WriteError("AutoSave.Failed", "stage=Resolve exception={0}",
                    ex.GetType().Name);
                throw;
            }
        }

        /// <summary>
        /// 호출 측에서 전달한 단계·오류 정보를 진단 로그로 남긴다. 로그 실패는 무시한다.
        /// stage 는 식별자 문자로만 제한하고, 자유 문자열은 서식 인수로만 넘긴다.
        /// </summary>
        public void writeReportStageLog(string stage, int errNumber, string errSource, string errDescription)
        {
            try
            {
                // An entry with error number 0 and no description is written as a plain stage
                // entry. Anything else becomes an error entry, with a null source or description
                // written as "".
                string safeStage = SanitizeStage(stage);
                if (errNumber == 0 && String.IsNullOrEmpty(errDescription))
                    ReportDiagnosticLog.Write(safeStage);
                else
                    ReportDiagnosticLog.WriteError(safeStage, "err={0} source={1} desc={2}",
                        errNumber, (errSource != null ? errSource : ""), (errDescription != null ? errDescription : ""));
            }
            catch { }
        }

        /// <summary>로그 오염 방지: '.' 포함 식별자 문자만, 길이 상한.</summary>
        private static string SanitizeStage(string stage)
        {
            // Keeps only ASCII letters, digits, '.' and '_'. It stops once 64 characters are kept,
            // and dropped characters do not count toward that limit. For example, "Xla
            // Open/Step-1" becomes "XlaOpenStep1". Null, empty or all-dropped input gives
            // "Xla.Unknown".
            if (String.IsNullOrEmpty(stage)) return "Xla.Unknown";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in stage)
            {
                if (sb.Length >= 64) break;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9')
                    || c == '.' || c == '_')
                    sb.Append(c);
            }
            return sb.Length == 0 ? "Xla.Unknown" : sb.ToString();
        }

        public bool getConnectionMode()
        {
            return BasicRptTool.reportConfig.code.bAutoConnectionMode;
        }

        /// <summary>
        /// Uses the same start-character gate as getCellDataValue. It returns false for null, empty
        /// or non-command text, and otherwise returns BasicRptTool's result.
        /// </summary>
        public bool setCellDataValue(string val, string data, string val2)
        {
            if (data == null) return false;
            if (data.Length == 0) return false;

            if (data[0] != BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount]) 
            {
                return false;
            }

            return BasicRptTool.setCellDataValue(dsnList, this.memberArr, val, data, val2);
		}

        // 프로그램 실행시 초기화값 필요부분 초기화
        public bool changeInitValiableSetting()
        {
            // Clears the shared cSaveChange value. While it is 1, the three change methods return
            // their input unchanged.
            BasicRptTool.cSaveChange = 0;

            return true;
        }

		/// <summary>
		/// Null, empty or non-command text, or cSaveChange equal to 1, returns the input as is.
		/// Otherwise change_CommandType builds the new command text. changeTimeRange and
		/// changeTagSort follow the same steps with their own helper.
		/// </summary>
		public string changeCommandType(string data)
        {
            change_CommandType obj;
            if (data == null) return data;
            if (data.Length == 0) return data;

            if (data[0] != BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount])
            {
                return data;
            }

            if (BasicRptTool.cSaveChange == 1)
            {
                return data;
            }

            obj = new change_CommandType(dsnList, this.memberArr, data);
            return obj.run();
		}

        /// <summary>
        /// Same gate as changeCommandType; the rewrite is done by change_TimeRange.
        /// </summary>
        public string changeTimeRange(string data)
		{
          
            change_TimeRange obj;
            if (data == null) return data;
            if (data.Length == 0) return data;

            if (data[0] != BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount])
            {
                return data;
            }

			if (BasicRptTool.cSaveChange == 1)
			{
                return data;
			}

            obj = new change_TimeRange(dsnList, this.memberArr, data);
            return obj.run();
		}
		/// <summary>
		/// Same gate as changeCommandType; the rewrite is done by change_TagSort.
		/// </summary>
		public string changeTagSort(string data)
		{

            change_TagSort obj;
            if (data == null) return data;
            if (data.Length == 0) return data;

            if (data[0] != BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount]) 
            {
                return data;
            }

			if (BasicRptTool.cSaveChange == 1)
			{
                return data;
			}

            obj = new change_TagSort(dsnList, this.memberArr, data);
            return obj.run();
		}

        public int changeSelectionCount(string selBuf)
		{
            change_SelectionBufAnalysis obj;
            if (selBuf == null) return 0;
            // A null selection string, or one of two characters or fewer, gives 0 without parsing.
            if (selBuf.Length <= 2) return 0;

            obj = new change_SelectionBufAnalysis();
			return obj.changeSelectionCount(selBuf);
		}
		public int changeSelectionGetStart(int pos,bool bX)
		{
            // Each call builds a fresh change_SelectionBufAnalysis.
            change_SelectionBufAnalysis obj = new change_SelectionBufAnalysis();
			return obj.changeSelectionGetStart(pos,bX);
		}
		public int changeSelectionGetEnd(int pos,bool bX)
		{
            change_SelectionBufAnalysis obj = new change_SelectionBufAnalysis();
			return obj.changeSelectionGetEnd(pos, bX);
		}
        public bool excelReportHelp()
        {
            excelReportHelp dlg = new excelReportHelp();
            dlg.ShowDialog();
            return true;
        }
		public bool getExcelReportVersion(int major,int minor,int build,int revision)
		{
			System.Reflection.Assembly[] assemblies = System.Threading.Thread.GetDomain().GetAssemblies();
			System.Reflection.Assembly pAssembly = null;
			for (int i = 0; i < assemblies.Length; i++)
			{
				if (String.Compare(assemblies[i].GetName().Name, "ExcelReportData") == 0)
				{
					pAssembly = assemblies[i];
				}
			}

			System.Version pVersion = new Version(1, 0, 0, 0);
			if (pAssembly != null)
			{
				pVersion = pAssembly.GetName().Version;
			}
			if (major == pVersion.Major && minor == pVersion.Minor
				&& build == pVersion.Build && revision == pVersion.Revision)
			{
				return true;
			}

            excelReportDataVersionDifferDlg dlg = new excelReportDataVersionDifferDlg();

            if (NetTools.Tools.IsLangKorean())
            {
                dlg.label2.Text = String.Format("DLL 버전 = {0}",pVersion.ToString());
                dlg.label3.Text = String.Format("XLA 버전 = {0}.{1}.{2}.{3}", major, minor, build, revision);
            }
            else if(NetTools.Tools.IsLangJapanese())
            {
                dlg.label2.Text = String.Format("DLL バージョン = {0}", pVersion.ToString());
                dlg.label3.Text = String.Format("XLA バージョン = {0}.{1}.{2}.{3}", major, minor, build, revision);
            }
            else if (NetTools.Tools.IsLangChinese())
            {
                dlg.label2.Text = String.Format("DLL 版本 = {0}", pVersion.ToString());
                dlg.label3.Text = String.Format("XLA 版本 = {0}.{1}.{2}.{3}", major, minor, build, revision);
            }
            else
            {
                dlg.label2.Text = String.Format("DLL Version = {0}", pVersion.ToString());
                dlg.label3.Text = String.Format("XLA Version = {0}.{1}.{2}.{3}", major , minor, build, revision);
            }

            dlg.ShowDialog();

			return false;
		}
		public bool oneDataSaveCongirm()
		{
            // The same dialog serves both confirmations. false asks about one data change, and
            // totalDataSaveCongirm passes true. Only OK returns true.
            write_OneDataChangeConfirmDlg obj = new write_OneDataChangeConfirmDlg(false);
			if(obj.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
			return false;
		}
        public bool totalDataSaveCongirm()
        {
            write_OneDataChangeConfirmDlg obj = new write_OneDataChangeConfirmDlg(true);
            if(obj.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
            return false;
        }
        public bool showErrorFileDoesNotExist()
        {
            // Shows the message in Korean or English and always returns true.
            show_errorMessageDlg dlg = new show_errorMessageDlg();

            if (NetTools.Tools.IsLangKorean())
            {
                dlg.sText = "지정한 양식 파일이 없습니다.";
            }
			else
			{
                dlg.sText = "File Does Not Exist.";
			}
            dlg.ShowDialog();
            return true;
        }
        public bool showErrorSheetType()
        {
            // Shows Korean, Chinese or English text and always returns true.
            show_errorMessageDlg dlg = new show_errorMessageDlg();

            if(NetTools.Tools.IsLangKorean())
            {
                dlg.sText = "선택된 시트는 편집용 시트입니다.";
            }
            else if (NetTools.Tools.IsLangChinese())
            {
                dlg.sText = "选择的单是编辑用单。";
            }
			else
			{
                dlg.sText = "Selected Sheet is Editing Sheet.";
			}

            dlg.ShowDialog();
            return true;
        }
        public bool IsLangKorean()
        {
            return NetTools.Tools.IsLangKorean();
        }

		public void SetDataTime(DateTime t)
		{
			// Stores t exactly as given, minutes and seconds included, unlike the request file and
			// time dialog, which zero them.
			BasicRptTool.reportConfig.dt = t;
		}

		/// <summary>
		/// Stores both ends without checking that the start comes before the end.
		/// </summary>
		public void SetMinListDataTime(DateTime ts, DateTime te)
		{
			BasicRptTool.reportConfig.minListStartDt = ts;
			BasicRptTool.reportConfig.minListEndDt = te;
		}

	}
}
