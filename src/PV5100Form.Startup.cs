/*
 * Reads the instrument's saved settings, stored records and live readings into this form, and
 * drives startup, going online or offline, CSV export, language switching and shutdown. Every
 * instrument exchange goes through IteVirtualLayerClass read/write calls on FiHardwareAddr. Each
 * exchange runs between GlobalVariable.LockSession.WaitOne and a Set in a finally block, so only
 * one exchange happens at a time. GetMachineInitStatus fills the panels in a fixed order and stops
 * at the first section that fails. Numeric replies are rewritten with FsDecimalPoint before
 * parsing, so the parse follows the current culture. DisplayAWayMeterValue turns FMeterData
 * readings into a scaled value, precision and unit for the two big readouts.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

namespace PV5100
{
    public partial class PV5100Form : Form
    {
        #region Private method

        /// <summary>
        /// Fills the system-configuration panel from five instrument queries in a fixed order. It
        /// returns false as soon as one read call does not return 1; controls set by earlier
        /// queries keep their new values. It returns true only after all five reads succeed.
        /// </summary>
        private bool ReadSystemConfig()
        {
            // One 255-byte reply buffer is reused for every query. It is cleared before each read
            // so a shorter reply does not end with leftover bytes from a longer one.
            byte[] cb = new byte[255];
            string strBuf = "";

            // The lock is held for all five queries, and the finally block releases it on every
            // exit path, including the early returns and any parse exception.
            GlobalVariable.LockSession.WaitOne();
            try
            {
                System.Array.Clear(cb, 0, cb.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:LFR?", cb) == 1)
                {
                    // The whole buffer is decoded, then trailing NULs and whitespace are trimmed.
                    // An empty reply leaves the frequency buttons unchanged.
                    strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim();
                    if (!string.IsNullOrEmpty(strBuf))
                    {
                        strBuf = strBuf.Replace(".", FsDecimalPoint);
                        double dVal = Convert.ToDouble(strBuf);
                        // Any value up to and including 50 selects the 50 Hz button; anything
                        // above selects 60 Hz.
                        if (dVal <= 50)
                        {
                            rdbSystemConfig50HZ.Checked = true;
                        }
                        else
                        {
                            rdbSystemConfig60HZ.Checked = true;
                        }
                    }
                }
                else
                {
                    return false;
                }

                System.Array.Clear(cb, 0, cb.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:ALAR?", cb) == 1)
                {
                    // The reply is upper-cased, so "beeper" and "BEEPER" both match. Any reply
                    // other than BEEPER or DISPLAY falls back to index 0.
                    strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim().ToUpper();
                    if (strBuf.Equals("BEEPER"))
                    {
                        cbxAlarmSet.SelectedIndex = 2;
                    }
                    else if (strBuf.Equals("DISPLAY"))
                    {
                        cbxAlarmSet.SelectedIndex = 1;
                    }
                    else
                    {
                        cbxAlarmSet.SelectedIndex = 0;
                    }
                }
                else
                {
                    return false;
                }

                System.Array.Clear(cb, 0, cb.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:EOM:MODE?", cb) == 1)
                {
                    strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim().ToUpper();
                    // Only an exact HOLD selects Hold; every other reply, including an empty one,
                    // selects Pulse.
                    if (strBuf.Equals("HOLD"))
                    {
                        rdbHold.Checked = true;
                    }
                    else
                    {
                        rdbPulse.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                System.Array.Clear(cb, 0, cb.Length);
                // This query must follow the EOM mode query, because the pulse-time editor and its
                // label are enabled from rdbPulse.Checked, which that earlier step sets.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:EOM:PULS?", cb) == 1)
                {
                    strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim().ToUpper();
                    strBuf = strBuf.Replace(".", FsDecimalPoint);
                    edtPulseTime.Value = Convert.ToDouble(strBuf);
                    edtPulseTime.Enabled = rdbPulse.Checked;
                    lblPulseTime.Enabled = rdbPulse.Checked;
                }
                else
                {
                    return false;
                }

                System.Array.Clear(cb, 0, cb.Length);
                // The reply is lower-cased and compared with "asynchronous". Anything else selects
                // the synchronous button.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:ERR?", cb) == 1)
                {
                    strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim().ToLower();
                    if (strBuf.Equals("asynchronous"))
                    {
                        rdbAsync.Checked = true;
                    }
                    else
                    {
                        rdbSync.Checked = true;
                    }
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds grdExcel from the instrument's stored records. It first asks for the record
        /// count, then reads records 1 through that count one at a time. It has no return value, so
        /// failed reads just leave rows empty or unfilled.
        /// </summary>
        private void ReadInitExcelData()
        {
            // The grid is cleared before the lock is taken, so it is already empty even if the
            // count query later fails.
            grdExcel.Rows.Clear();
            GlobalVariable.LockSession.WaitOne();
            try
            {
                byte[] cb = new byte[255];
                string strBuf = "";
                System.Array.Clear(cb, 0, cb.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEM:COUN?", cb) == 1)
                {
                    strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim();
                    if (!string.IsNullOrEmpty(strBuf))
                    {
                        // A count of 0 adds no rows. A non-numeric count throws from
                        // Convert.ToInt32 after the finally block has released the lock.
                        int iCount = Convert.ToInt32(strBuf);
                        for (int iRef = 1; iRef <= iCount; iRef++)
                        {
                            // The row is added and numbered before its data is read. If a record
                            // read fails or has the wrong shape, the row stays with only its
                            // number, for example record 7 shows "0007".
                            int iIndex = grdExcel.Rows.Add();
                            grdExcel.Rows[iIndex].Cells[0].Value = iRef.ToString("D4");

                            System.Array.Clear(cb, 0, cb.Length);
                            // Records are addressed by their 1-based index appended after a space
                            // to the query text.
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:EXCEL:DATA? " + iRef.ToString(), cb) == 1)
                            {
                                strBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' }).Trim();
                                string[] buf = strBuf.Split(new char[] { ',' });
                                // Only a reply that splits into exactly four comma-separated
                                // fields fills the row; any other field count leaves the data
                                // cells blank.
                                if (buf.Length == 4)//R,V,PASS,TIMER
                                {
                                    buf[1] = buf[1].Replace(".", FsDecimalPoint);
                                    buf[0] = buf[0].Replace(".", FsDecimalPoint);
                                    // The reply lists resistance first, but the grid shows voltage
                                    // in column 1 and resistance in column 2, so the fields are
                                    // swapped here. Both values pass through the B-way string
                                    // formatters. The pass flag and time fields are copied as
                                    // text.
                                    grdExcel.Rows[iIndex].Cells[1].Value = GetVoltageStringFromBWay(Convert.ToDouble(buf[1]));
                                    grdExcel.Rows[iIndex].Cells[2].Value = GetResistanceStringFromBWay(Convert.ToDouble(buf[0]));
                                    grdExcel.Rows[iIndex].Cells[3].Value = buf[2];
                                    grdExcel.Rows[iIndex].Cells[4].Value = buf[3];
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Runs the full startup read sequence. The five configuration readers run in order and the
        /// first one that returns false stops the sequence with false. Only after all five succeed
        /// are the statistics, stored records and both wave charts loaded. Their outcomes do not
        /// affect the true result.
        /// </summary>
        private bool GetMachineInitStatus()
        {
            if (ReadBasicConfig() == false)
            {
                return false;
            }
            if (ReadCompareConfig() == false)
            {
                return false;
            }
            if (ReadMxBConfig() == false)
            {
                return false;
            }
            if (ReadOtherSet() == false)
            {
                return false;
            }
            if (ReadSystemConfig() == false)
            {
                return false;
            }
            ReadStatisticsData();

            ReadInitExcelData();
            ReadAndDrawResistanceWave();
            ReadAndDrawVoltageWave();
            return true;
        }

        /// <summary>
        /// Switches the toolbar and control panel between online (b true) and offline (b false);
        /// the online and offline buttons always take opposite enabled states.
        /// </summary>
        private void SetOnLineMode(bool b)
        {
            btnOnLine.Enabled = !b;
            btnOffLine.Enabled = b;
            btnTrig.Enabled = b;
            panControlPanel.Enabled = b;
            // Clear and Export are only enabled when going online while tab index 1 is selected.
            // Going offline leaves their state as it was.
            if (b)
            {
                if (tabMain.SelectedIndex == 1)
                {
                    btnClear.Enabled = true;
                    btnExport.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Writes every column of a grid to a file as text in the default encoding: one header row,
        /// then one line per grid row. Cells are joined with FsCSV and no separator follows the
        /// last one, for example columns A, B and C give "A,B,C" when FsCSV is a comma. Any
        /// exception is reported in a localized message box and is not rethrown.
        /// </summary>
        private void ExportCSV(DataGridView dv, string filename)
        {
            int iCols = 0;
            try
            {
                // The false argument overwrites an existing file instead of appending.
                using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Default))
                {
                    StringBuilder sb = new StringBuilder();
                    // iCols is 0, so the export starts at the first column.
                    for (int j = iCols; j < dv.ColumnCount; j++)
                    {
                        if (j == dv.ColumnCount - 1)
                        {
                            sb.Append(dv.Columns[j].HeaderText);
                        }
                        else
                        {
                            sb.Append(dv.Columns[j].HeaderText + FsCSV);
                        }
                    }
                    sw.WriteLine(sb.ToString());

                    for (int i = 0; i < dv.Rows.Count; i++)
                    {
                        // The same builder is reused for every line, so it is cleared before each
                        // row.
                        sb.Clear();
                        for (int j = iCols; j < dv.ColumnCount; j++)
                        {

                            if (j == dv.ColumnCount - 1)
                            {
                                // Convert.ToString turns empty cells into empty text, so blank
                                // cells still produce their separator and columns stay aligned.
                                sb.Append(Convert.ToString(dv.Rows[i].Cells[j].Value));
                            }
                            else
                            {
                                sb.Append(Convert.ToString(dv.Rows[i].Cells[j].Value) + FsCSV);
                            }
                        }
                        sw.WriteLine(sb.ToString());
                    }

                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(FlanguageList["ExportFail"] + "\r\n" + Ex.Message);
            }
        }

        /// <summary>
        /// Exports the statistics grid. It does nothing when the grid has no rows or when the
        /// dialog is cancelled.
        /// </summary>
        private void ExportStatisties()
        {
            if (grdStatisties.Rows.Count == 0)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv files|*.csv";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export CSV File";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog.FileName;
                // The check ignores case and surrounding spaces. A chosen name that does not end
                // in CSV is silently skipped, with no file and no message.
                if (filename.Trim().ToUpper().EndsWith("CSV"))
                {
                    ExportCSV(grdStatisties, filename);
                }
            }
        }

        /// <summary>
        /// Exports the stored-record grid with the same dialog and CSV-name check as the statistics
        /// export.
        /// </summary>
        private void ExportExcel()
        {
            if (grdExcel.Rows.Count == 0)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv files|*.csv";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export CSV File";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog.FileName;
                if (filename.Trim().ToUpper().EndsWith("CSV"))
                {
                    ExportCSV(grdExcel, filename);
                }
            }
        }

        /// <summary>
        /// Gives every column the same width: the grid width minus 10, divided by the column count
        /// with integer division. For example, a width of 510 with 5 columns gives 100 pixels each.
        /// </summary>
        private void ResizeDataGridView(DataGridView grd)
        {
            int iWidth = (grd.Width - 10) / grd.ColumnCount;
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Columns[i].Width = iWidth;
            }
        }
        #endregion

        /// <summary>
        /// Builds the form for one instrument address. Defaults for the decimal point and CSV
        /// separator are set before the controls are created; after initialization both are
        /// replaced with values taken from the current system settings.
        /// </summary>
        public PV5100Form(int iHardwareAddr, CMeasureData MeterData)
        {
            FbInitSet = true;
            FsDecimalPoint = ".";
            FsCSV = ',';
            InitializeComponent();

            // The address is kept for every later read and write command. The shared measurement
            // object is kept for DisplayAWayMeterValue to read from.
            FiHardwareAddr = iHardwareAddr;
            FMeterData = MeterData;
            FSetParamter = new CSetParamter();

            // 初始化当前站号的坐标系统的时间
            pltDrawValue.get_Channel(0).ResetElapsedStartTime();
            // Both chart channels restart their elapsed-time base, so plotting starts from the
            // time this form is created.
            pltDrawValue.get_Channel(1).ResetElapsedStartTime();

            InitGrdStatisties();
            InitWave();

            // From here on, every instrument reply with a "." is rewritten with this separator
            // before parsing.
            FsDecimalPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

            StringBuilder sb = new StringBuilder(255);
            // GetLocaleInfo fills the builder. Only its first character is used as the CSV field
            // separator for exports.
            GetLocaleInfo(2048, 12, sb, 255);
            FsCSV = sb.ToString()[0];
        }

        /// <summary>
        /// Loads the label table for the given language from Config\Language.xml under the
        /// application folder and applies it to every caption, group title, column header and menu
        /// item. The table is also stored in FlanguageList for later messages.
        /// </summary>
        public void UpdateUILanguage(string sLanguage)
        {
            try
            {
                string strLangFile = Application.StartupPath + "\\Config\\Language.xml";
                // With no language file, a fixed English message is shown and all captions keep
                // their current text.
                if (!System.IO.File.Exists(strLangFile))
                {
                    MessageBox.Show("Language.xml isn't Exists!");
                    return;
                }

                FlanguageList = ReadUILanguage(strLangFile, sLanguage);
                // A null table leaves every caption unchanged. Any exception while reading or
                // applying it is shown in a message box, and captions already assigned keep their
                // new text.
                if (FlanguageList != null)
                {
                    // 顶部按钮
                    btnOnLine.Text = FlanguageList["OnLine"];
                    btnOffLine.Text = FlanguageList["OffLine"];
                    btnTrig.Text = FlanguageList["Trig"];
                    btnClear.Text = FlanguageList["Clear"];
                    btnExport.Text = FlanguageList["Export"];

                    // 量測页
                    tabMeter.Text = FlanguageList["Meter"];
                    panBasicConfig.TitleText = FlanguageList["BasicConfig"];
                    grpDisplaySelect.Text = FlanguageList["DisplaySelect"];
                    grpMSpeed.Text = FlanguageList["MSpeed"];
                    grpVRange.Text = FlanguageList["VRange"];
                    grpRRange.Text = FlanguageList["RRange"];

                    // 比较配置
                    panCompareConfig.TitleText = FlanguageList["CompareConfig"];
                    grpCompareCompare.Text = FlanguageList["Compare"];
                    rdbCompareOn.Text = FlanguageList["On"];
                    rdbCompareOff.Text = FlanguageList["Off"];
                    grpCompareModeSet.Text = FlanguageList["Mode"];
                    grpCompareAbs.Text = FlanguageList["Abs"];
                    rdbCompareModeSetAuto.Text = FlanguageList["Auto"];
                    rdbCompareModeSetManu.Text = FlanguageList["Manu"];
                    rdbCompareAbsSetOn.Text = FlanguageList["On"];
                    rdbCompareAbsSetOff.Text = FlanguageList["Off"];
                    grpCompareVMode.Text = FlanguageList["VMode"];
                    rdbVModeHL.Text = FlanguageList["HL"];
                    rdbVModeRef.Text = FlanguageList["Ref%"];
                    grpCompareHV.Text = FlanguageList["HV"];
                    grpCompareLV.Text = FlanguageList["LV"];
                    grpCompareRMode.Text = FlanguageList["RMode"];
                    rdbRModeHL.Text = FlanguageList["HL"];
                    rdbRModeRef.Text = FlanguageList["Ref%"];
                    grpCompareHR.Text = FlanguageList["HR"];
                    grpCompareLR.Text = FlanguageList["LR"];

                    // MxB配置
                    panMaxB.TitleText = FlanguageList["MxB"];
                    grpMxBMxB.Text = FlanguageList["MxB"];
                    rdbMxBOn.Text = FlanguageList["On"];
                    rdbMxBOff.Text = FlanguageList["Off"];
                    grpMxBMValueV.Text = FlanguageList["MValueV"];
                    grpMxBBValueV.Text = FlanguageList["BValueV"];
                    grpMxBMValueR.Text = FlanguageList["MValueR"];
                    grpMxBBValueR.Text = FlanguageList["BValueR"];

                    // 其他配置
                    panSetup.TitleText = FlanguageList["OtherSetup"];
                    grpOtherSetupStatistics.Text = FlanguageList["Statisties"];
                    rdbStatisticsOn.Text = FlanguageList["On"];
                    rdbStatisticsOff.Text = FlanguageList["Off"];
                    grpOtherSetupTrigSource.Text = FlanguageList["TrigSource"];
                    rdbTrigSourceAuto.Text = FlanguageList["Auto"];
                    rdbTrigSourceExt.Text = FlanguageList["Ext"];
                    grpOtherSetupTrigDelay.Text = FlanguageList["TrigDelay"];
                    rdbOtherSetupTrigDelayOn.Text = FlanguageList["On"];
                    rdbOtherSetupTrigDelayOff.Text = FlanguageList["Off"];
                    grpOtherSetupTrigTime.Text = FlanguageList["TrigTime"];
                    grpOtherSetupAverage.Text = FlanguageList["Average"];
                    rdbAverageOn.Text = FlanguageList["On"];
                    rdbAverageOff.Text = FlanguageList["Off"];
                    grpOtherSetupCount.Text = FlanguageList["Count"];

                    // 系统配置
                    panSystemConfig.TitleText = FlanguageList["SystemConfig"];
                    grpSystemConfigFreq.Text = FlanguageList["FilterFreq"];
                    grpSystemConfigAlarmSet.Text = FlanguageList["AlarmSet"];
                    grpSystemConfigErrOut.Text = FlanguageList["ErrOut"];
                    rdbAsync.Text = FlanguageList["Async"];
                    rdbSync.Text = FlanguageList["Sync"];
                    grpEOMMode.Text = FlanguageList["EOMMode"];
                    rdbHold.Text = FlanguageList["Hold"];
                    rdbPulse.Text = FlanguageList["Pulse"];

                    // 统计
                    tabStatisties.Text = FlanguageList["Statisties"];
                    tabSubStatisties.Text = FlanguageList["Statisties"];
                    colStatRu.HeaderText = FlanguageList["Ru"];
                    colStatSI.HeaderText = FlanguageList["SI"];
                    colStatS.HeaderText = FlanguageList["S"];
                    colStatCp.HeaderText = FlanguageList["Cp"];
                    colCpk.HeaderText = FlanguageList["CpK"];
                    colStatMax.HeaderText = FlanguageList["Max"];
                    colStatMaxIndex.HeaderText = FlanguageList["Index"];
                    colStatMin.HeaderText = FlanguageList["Min"];
                    colStatMinIndex.HeaderText = FlanguageList["Index"];
                    colStatPassTotal.HeaderText = FlanguageList["PassTotal"];

                    // Excel
                    grdExcelNum.HeaderText = FlanguageList["Num"];
                    grdExcelVolt.HeaderText = FlanguageList["V"];
                    grdExcelRes.HeaderText = FlanguageList["R"];
                    grdExcelPass.HeaderText = FlanguageList["Pass"];
                    grdExcelDateTime.HeaderText = FlanguageList["DateTime"];

                    // 波形图
                    tabVoltageWave.Text = FlanguageList["VoltageWave"];
                    tabResWave.Text = FlanguageList["ResistanceWave"];

                    // 右键菜单
                    popResume.Text = FlanguageList["Resume"];
                    popZoomOut.Text = FlanguageList["ZoomOut"];
                    popZoomIn.Text = FlanguageList["ZoomIn"];
                    popPartialZoom.Text = FlanguageList["PartialZoom"];

                    // 警告
                    lblVoltWarn.Text = FlanguageList["VoltWarnIn"];
                    lblResWarn.Text = FlanguageList["ResWarnIn"];
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Shuts down the instrument session. When the Offline button is disabled the form is
        /// treated as already offline and nothing is sent. Otherwise the measuring thread is closed
        /// first, so it no longer competes for the lock, and then the local command is written.
        /// </summary>
        public void CloseForm()
        {
            if (btnOffLine.Enabled == false)
            {
                return;
            }
            CloseMeasureDataThread();
            GlobalVariable.LockSession.WaitOne();
            try
            {
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:LOC");
                // The 50 ms pause happens while the lock is still held, so no other command
                // reaches the instrument right after the local command.
                System.Threading.Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        #region  线程console数据显示更新

        /// <summary>
        /// Handles a communication failure from the reading thread: it shows the localized error,
        /// drops the thread reference and switches the UI to offline.
        /// </summary>
        private void updateCommnuicationError()
        {
            MessageBox.Show(FlanguageList["CommunicationError"]);
            FReadMeterDataThread = null;
            SetOnLineMode(false);
        }

        /// <summary>
        /// Updates the resistance and voltage readouts from FMeterData. Readings of 1e9 or more are
        /// shown unscaled. Otherwise the range combo box picks the unit, scale and precision. Index
        /// 0 means auto: the instrument is asked for its current range, and that range chooses the
        /// same format the fixed indexes use.
        /// </summary>
        private void DisplayAWayMeterValue()
        {
            string sBuf = "";
            double dBuf = 0;
            byte[] cb = new byte[255];

            // The lock covers the whole update because the auto-range branches send range queries
            // to the instrument.
            GlobalVariable.LockSession.WaitOne();
            try
            {
                // A reading at or above 1e9 skips range handling and is shown as raw ohms with 4
                // decimals.
                if (FMeterData.R >= 1000000000)
                {
                    edtMeasureR.Value = FMeterData.R;
                    edtMeasureR.Precision = 4;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "Ω";
                }
                else
                {
                    switch (cbxRRange.SelectedIndex)
                    {
                        case 0:
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "RES:RANG?", cb) == 1)
                            {
                                sBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' });
                                sBuf = sBuf.Replace(".", FsDecimalPoint);
                                // If the range query fails, dBuf keeps its previous value (0 at
                                // first), so the smallest-range format is used.
                                dBuf = Convert.ToDouble(sBuf);
                            }
                            // Range bands map to formats: up to 0.3 shows milliohms with 4, 3 or 2
                            // decimals, and up to 3000 shows ohms with 4, 3, 2 or 1 decimals. For
                            // example, a range of 0.03 with R = 0.0125 shows 12.500 mΩ. A range
                            // above 3000 leaves the readout unchanged.
                            if (dBuf <= 0.003)
                            {
                                edtMeasureR.Value = FMeterData.R * 1000;
                                edtMeasureR.Precision = 4;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "mΩ";
                            }
                            else if (dBuf <= 0.03)
                            {
                                edtMeasureR.Value = FMeterData.R * 1000;
                                edtMeasureR.Precision = 3;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "mΩ";
                            }
                            else if (dBuf <= 0.3)
                            {
                                edtMeasureR.Value = FMeterData.R * 1000;
                                edtMeasureR.Precision = 2;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "mΩ";
                            }
                            else if (dBuf <= 3)
                            {
                                edtMeasureR.Value = FMeterData.R;
                                edtMeasureR.Precision = 4;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "Ω";
                            }
                            else if (dBuf <= 30)
                            {
                                edtMeasureR.Value = FMeterData.R;
                                edtMeasureR.Precision = 3;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "Ω";
                            }
                            else if (dBuf <= 300)
                            {
                                edtMeasureR.Value = FMeterData.R;
                                edtMeasureR.Precision = 2;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "Ω";
                            }
                            else if (dBuf <= 3000)
                            {
                                edtMeasureR.Value = FMeterData.R;
                                edtMeasureR.Precision = 1;
                                edtMeasureR.Size = new System.Drawing.Size(230, 40);
                                lblResistanceUnits.Text = "Ω";
                            }
                            break;
                        // Fixed range indexes 1 to 7 repeat the seven auto bands in order, from
                        // milliohms with 4 decimals down to ohms with 1 decimal.
                        case 1:
                            edtMeasureR.Value = FMeterData.R * 1000;
                            edtMeasureR.Precision = 4;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "mΩ";
                            break;
                        case 2:
                            edtMeasureR.Value = FMeterData.R * 1000;
                            edtMeasureR.Precision = 3;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "mΩ";
                            break;
                        case 3:
                            edtMeasureR.Value = FMeterData.R * 1000;
                            edtMeasureR.Precision = 2;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "mΩ";
                            break;
                        case 4:
                            edtMeasureR.Value = FMeterData.R;
                            edtMeasureR.Precision = 4;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "Ω";
                            break;
                        case 5:
                            edtMeasureR.Value = FMeterData.R;
                            edtMeasureR.Precision = 3;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "Ω";
                            break;
                        case 6:
                            edtMeasureR.Value = FMeterData.R;
                            edtMeasureR.Precision = 2;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "Ω";
                            break;
                        case 7:
                            edtMeasureR.Value = FMeterData.R;
                            edtMeasureR.Precision = 1;
                            edtMeasureR.Size = new System.Drawing.Size(230, 40);
                            lblResistanceUnits.Text = "Ω";
                            break;
                    }
                }

                // Same 1e9 cut-off as resistance. Such a voltage is shown as raw volts with 2
                // decimals.
                if (FMeterData.V >= 1000000000)
                {
                    edtMeasureV.Value = FMeterData.V;
                    edtMeasureV.Precision = 2;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "V";
                }
                else
                {
                    switch (cbxVRange.SelectedIndex)
                    {
                        case 0:
                            System.Array.Clear(cb, 0, cb.Length);
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VOLT:RANG?", cb) == 1)
                            {
                                sBuf = System.Text.Encoding.Default.GetString(cb, 0, 255).Trim(new char[1] { '\0' });
                                sBuf = sBuf.Replace(".", FsDecimalPoint);
                                dBuf = Convert.ToDouble(sBuf);
                            }
                            // Within each range band, a reading below 1 V in magnitude is shown in
                            // millivolts with 3 fewer decimals than the volt format. For example,
                            // a range of 6 with V = 0.25 shows 250.00 mV, while V = 3.2 shows
                            // 3.20000 V. A range above 300 leaves the readout unchanged.
                            if (dBuf <= 6)
                            {
                                if (Math.Abs(FMeterData.V) < 1)
                                {
                                    edtMeasureV.Value = FMeterData.V * 1000;
                                    edtMeasureV.Precision = 2;
                                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                    lblVoltageUnits.Text = "mV";
                                }
                                else
                                {
                                    edtMeasureV.Value = FMeterData.V;
                                    edtMeasureV.Precision = 5;
                                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                    lblVoltageUnits.Text = "V";
                                }
                            }
                            else if (dBuf <= 60)
                            {
                                if (Math.Abs(FMeterData.V) < 1)
                                {
                                    edtMeasureV.Value = FMeterData.V * 1000;
                                    edtMeasureV.Precision = 1;
                                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                    lblVoltageUnits.Text = "mV";
                                }
                                else
                                {
                                    edtMeasureV.Value = FMeterData.V;
                                    edtMeasureV.Precision = 4;
                                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                    lblVoltageUnits.Text = "V";
                                }
                            }
                            else if (dBuf <= 300)
                            {
                                if (Math.Abs(FMeterData.V) < 1)
                                {
                                    edtMeasureV.Value = FMeterData.V * 1000;
                                    edtMeasureV.Precision = 0;
                                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                    lblVoltageUnits.Text = "mV";
                                }
                                else
                                {
                                    edtMeasureV.Value = FMeterData.V;
                                    edtMeasureV.Precision = 3;
                                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                    lblVoltageUnits.Text = "V";
                                }
                            }
                            break;
                        // Fixed voltage indexes 1, 2 and 3 repeat the auto bands for ranges up to
                        // 6, 60 and 300, including the same millivolt switch below 1 V.
                        case 1:
                            if (Math.Abs(FMeterData.V) < 1)
                            {
                                edtMeasureV.Value = FMeterData.V * 1000;
                                edtMeasureV.Precision = 2;
                                edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                lblVoltageUnits.Text = "mV";
                            }
                            else
                            {
                                edtMeasureV.Value = FMeterData.V;
                                edtMeasureV.Precision = 5;
                                edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                lblVoltageUnits.Text = "V";
                            }
                            break;
                        case 2:
                            if (Math.Abs(FMeterData.V) < 1)
                            {
                                edtMeasureV.Value = FMeterData.V * 1000;
                                edtMeasureV.Precision = 1;
                                edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                lblVoltageUnits.Text = "mV";
                            }
                            else
                            {
                                edtMeasureV.Value = FMeterData.V;
                                edtMeasureV.Precision = 4;
                                edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                lblVoltageUnits.Text = "V";
                            }
                            break;
                        case 3:
                            if (Math.Abs(FMeterData.V) < 1)
                            {
                                edtMeasureV.Value = FMeterData.V * 1000;
                                edtMeasureV.Precision = 0;
                                edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                lblVoltageUnits.Text = "mV";
                            }
                            else
                            {
                                edtMeasureV.Value = FMeterData.V;
                                edtMeasureV.Precision = 3;
                                edtMeasureV.Size = new System.Drawing.Size(230, 40);
                                lblVoltageUnits.Text = "V";
                            }
                            break;
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion
    }
}
