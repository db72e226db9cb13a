/*
 * Reads the instrument's current settings back into the form through a series of text queries, one
 * group per method: basic measurement setup, comparison limits, Mx+B scaling, and averaging,
 * trigger and statistics options. Each method allocates a 255-byte reply buffer and waits on
 * GlobalVariable.LockSession before its first query. It signals that handle again in a finally
 * block. For each query it zeroes the buffer, calls IteVirtualLayerClass.IteDC_ReadCmd with
 * FiHardwareAddr, treats a return of 1 as success and decodes the reply as text. ReadCompareConfig
 * scales its limit fields by the range indexes in cbxVRange and cbxRRange, which ReadBasicConfig
 * sets from the instrument, so those indexes should be current before it runs. Limit values parsed
 * from replies are also kept in FSetParamter fields.
 */
using System;
using System.Windows.Forms;

namespace PV5100
{
    public partial class PV5100Form : Form
    {
        #region 讀取電阻設備相關參數

        /// <summary>
        /// 讀取電阻設備基本配置參數
        /// </summary>
        /// <returns></returns>
        private bool ReadBasicConfig()
        {
            // Reads the display function, sampling speed and both range settings into the form. It
            // returns false on the first query that fails, which leaves every later control
            // unchanged. An exception raised while parsing is shown in a message box, and the
            // method returns false.
            byte[] mcResult;
            // Holds the decoded, trimmed, lower-cased reply of the latest query; each query
            // overwrites it.
            string fsResult;
            // Parsed range values from the instrument, used only to choose a combo index when auto
            // range was not reported as on.
            double fVRangCurr, fRRangCurr;

            try
            {
                mcResult = new byte[255];
                fsResult = "";

                // Waits on the shared session handle so that nothing else in the program talks to
                // the instrument between these queries; the finally block signals it again on
                // every exit path, including the early returns of false and the exception path.
                GlobalVariable.LockSession.WaitOne();

                // Zeroes the buffer before each query so that, after the '\0' trim below, only
                // bytes written by this reply remain and nothing from an earlier, longer reply can
                // trail after it.
                Array.Clear(mcResult, 0, mcResult.Length);
                // A return value of 1 from IteDC_ReadCmd counts as success; any other value ends
                // the method with false, leaving every later control untouched.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FUNC?", mcResult) == 1)
                {
                    // Decodes all 255 bytes with the system default code page, strips the zero
                    // padding and surrounding whitespace, then lower-cases so the comparisons
                    // below do not depend on the instrument's letter case; e.g. "VOLTAGE\n"
                    // followed by zeros becomes "voltage".
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // "rv" shows both the voltage and resistance readouts with their units and
                    // warning labels; a reply other than the three handled here leaves the radio
                    // buttons and readouts as they were.
                    if (fsResult == "rv")
                    {
                        rdbDisplaySelectVR.Checked = true;
                        edtMeasureV.Visible = true;
                        lblVoltageUnits.Visible = true;
                        edtMeasureR.Visible = true;
                        lblResistanceUnits.Visible = true;
                        lblVoltWarn.Visible = true;
                        lblResWarn.Visible = true;
                    }
                    else if (fsResult == "resistance")
                    {
                        // Resistance only: the voltage readout and its unit are hidden and the
                        // resistance readout, unit and warning are shown.
                        rdbDisplaySelectR.Checked = true;
                        edtMeasureV.Visible = false;
                        lblVoltageUnits.Visible = false;
                        edtMeasureR.Visible = true;
                        lblResistanceUnits.Visible = true;
                        lblResWarn.Visible = true;
                    }
                    else if (fsResult == "voltage")
                    {
                        // Voltage only: the mirror of the resistance branch, showing the voltage
                        // readout and hiding the resistance one.
                        rdbDisplaySelectV.Checked = true;
                        edtMeasureV.Visible = true;
                        lblVoltageUnits.Visible = true;
                        edtMeasureR.Visible = false;
                        lblResistanceUnits.Visible = false;
                        lblVoltWarn.Visible = true;
                    }
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                // Reads the sampling rate as a name rather than a number.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SAMP:RATE?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // Maps the rate name onto the speed combo by position: slow 0, medium 1, fast
                    // 2, exfast 3; an unrecognised reply leaves the previous selection in place.
                    if (fsResult == "slow")
                    {
                        cbxMSpeed.SelectedIndex = 0;
                    }
                    else if (fsResult == "medium")
                    {
                        cbxMSpeed.SelectedIndex = 1;
                    }
                    else if (fsResult == "fast")
                    {
                        cbxMSpeed.SelectedIndex = 2;
                    }
                    else if (fsResult == "exfast")
                    {
                        cbxMSpeed.SelectedIndex = 3;
                    }
                }
                else
                {
                    return false;
                }

                // Clears the voltage range selection first, so that after the auto-range query an
                // index of -1 means auto range was not reported as "on"; that -1 is the signal for
                // the VOLT:RANG? reply to choose the index.
                cbxVRange.SelectedIndex = -1;
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "AUT:VOLT?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // Index 0 stands for auto range. The compare panel is disabled while auto
                    // range is on; this method never re-enables it.
                    if (fsResult == "on")
                    {
                        cbxVRange.SelectedIndex = 0;
                        panCompareConfig.Enabled = false;
                    }
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                // Queried even when auto range is on; the value is then parsed but ignored because
                // the index is already 0.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VOLT:RANG?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    fVRangCurr = Convert.ToDouble(fsResult);

                    if (cbxVRange.SelectedIndex == -1)
                    {
                        // Picks the smallest range whose ceiling covers the reported value: up to
                        // 6 gives 1, up to 60 gives 2, up to 300 gives 3. A reply of 60 fails the
                        // first test and selects 2; a value above 300 leaves the index at -1.
                        if (fVRangCurr <= 6)
                        {
                            cbxVRange.SelectedIndex = 1;
                        }
                        else if (fVRangCurr <= 60)
                        {
                            cbxVRange.SelectedIndex = 2;
                        }
                        else if (fVRangCurr <= 300)
                        {
                            cbxVRange.SelectedIndex = 3;
                        }
                    }
                }
                else
                {
                    return false;
                }

                // Same reset-then-fill scheme as the voltage range, with index 0 again meaning
                // auto.
                cbxRRange.SelectedIndex = -1;
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "AUT:RES?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    if (fsResult == "on")
                    {
                        cbxRRange.SelectedIndex = 0;
                        panCompareConfig.Enabled = false;
                    }
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "RES:RANG?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    fRRangCurr = Convert.ToDouble(fsResult);

                    if (cbxRRange.SelectedIndex == -1)
                    {
                        // Ceilings of 0.004, 0.04, 0.4, 4, 40, 400 and 4000 map to indexes 1
                        // through 7. A reply of 0.4 selects 3 and one of 40 selects 5; anything
                        // above 4000 stays at -1.
                        if (fRRangCurr <= 0.0040)
                        {
                            cbxRRange.SelectedIndex = 1;
                        }
                        else if (fRRangCurr <= 0.040)
                        {
                            cbxRRange.SelectedIndex = 2;
                        }
                        else if (fRRangCurr <= 0.400)
                        {
                            cbxRRange.SelectedIndex = 3;
                        }
                        else if (fRRangCurr <= 4)
                        {
                            cbxRRange.SelectedIndex = 4;
                        }
                        else if (fRRangCurr <= 40)
                        {
                            cbxRRange.SelectedIndex = 5;
                        }
                        else if (fRRangCurr <= 400)
                        {
                            cbxRRange.SelectedIndex = 6;
                        }
                        else if (fRRangCurr <= 4000)
                        {
                            cbxRRange.SelectedIndex = 7;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            // Reached only after all six queries have succeeded.
            return true;
        }

        /// <summary>
        /// 讀取電阻設備比較模式設置
        /// </summary>
        /// <returns></returns>
        private bool ReadCompareConfig()
        {
            byte[] mcResult;
            string fsResult;

            try
            {
                mcResult = new byte[255];
                fsResult = "";

                GlobalVariable.LockSession.WaitOne();

                //Compare Enable
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:STAT?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // Only an exact "off" selects Off; any other successful reply, including
                    // unexpected text, selects On.
                    if (fsResult == "off")
                    {
                        rdbCompareOff.Checked = true;
                    }
                    else
                    {
                        rdbCompareOn.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //Compare Mode: Manual | Auto
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:MODE?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // Only "auto" selects auto mode; every other reply falls to manual.
                    if (fsResult == "auto")
                    {
                        rdbCompareModeSetAuto.Checked = true;
                    }
                    else
                    {
                        rdbCompareModeSetManu.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //ABS value compare
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALCulate:LIMit:ABS?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // Same pattern as the compare state: only "off" clears absolute comparison.
                    if (fsResult == "off")
                    {
                        rdbCompareAbsSetOff.Checked = true;
                    }
                    else
                    {
                        rdbCompareAbsSetOn.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //Voltage unit
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:VOLT:MODE?", mcResult) == 1)
                {
                    // Upper-cased here rather than lower-cased, so the comparison is against "HL".
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();

                    // HL mode captions the two groups as high and low limits through FlanguageList
                    // lookups and gives the low field a volt unit. Any other reply is treated as
                    // reference/percent mode, with a "%" unit on the second field.
                    if (fsResult == "HL")
                    {
                        rdbVModeHL.Checked = true;
                        grpCompareHV.Text = FlanguageList["HV"];
                        grpCompareLV.Text = FlanguageList["LV"];
                        lblCompareLV.Text = "V";
                    }
                    else
                    {
                        rdbVModeRef.Checked = true;
                        grpCompareHV.Text = FlanguageList["Ref"];
                        grpCompareLV.Text = FlanguageList["%"];
                        lblCompareLV.Text = "%";
                    }
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                // All four voltage limit values are read whatever the mode, so FSetParamter holds
                // both the high/low pair and the reference/percent pair; the switch below chooses
                // which pair to show.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:VOLT:UPP?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fVModeHV = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:VOLT:REF?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fVModeHRef = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:VOLT:LOW?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fVModeLV = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:VOLT:PERC?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fVModeLRef = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                // The range index comes from ReadBasicConfig; index 0 (auto) or -1 (unmatched
                // range) hits the default branch and leaves the limit edits unchanged. In each
                // case the divisor matches the decimals shown: 100000 with N5, 10000 with N4 and
                // 1000 with N3.
                switch (cbxVRange.SelectedIndex)
                {
                    case 1:
                        edtHVV.DisplayFormat = "N5";
                        edtHVV.MaxValue = 9.99999;
                        if (rdbVModeHL.Checked)
                        {
                            edtLVV.MaxValue = 9.99999;
                            // For example, a stored fVModeHV of 512345 gives 512345 / 100000 =
                            // 5.12345, shown as N5 under the 9.99999 ceiling.
                            edtHVV.Value = FSetParamter.fVModeHV / 100000;
                            edtLVV.Value = FSetParamter.fVModeLV / 100000;
                            edtLVV.DisplayFormat = "N5";
                        }
                        else
                        {
                            edtHVV.Value = FSetParamter.fVModeHRef / 100000;
                            edtLVV.MaxValue = 99.9999;
                            // In reference mode the percent value is shown unscaled, with four
                            // decimals and a 99.9999 ceiling, in every voltage range.
                            edtLVV.Value = FSetParamter.fVModeLRef;
                            edtLVV.DisplayFormat = "N4";
                        }
                        break;
                    case 2:
                        edtHVV.DisplayFormat = "N4";
                        // Both ceilings are set before the branch because high/low and percent
                        // modes share 99.9999 in this range.
                        edtHVV.MaxValue = 99.9999;
                        edtLVV.MaxValue = 99.9999;
                        if (rdbVModeHL.Checked)
                        {
                            // For example, 123456 / 10000 = 12.3456, shown as N4.
                            edtHVV.Value = FSetParamter.fVModeHV / 10000;
                            edtLVV.Value = FSetParamter.fVModeLV / 10000;
                            edtLVV.DisplayFormat = "N4";
                        }
                        else
                        {
                            edtHVV.Value = FSetParamter.fVModeHRef / 10000;
                            edtLVV.Value = FSetParamter.fVModeLRef;
                            edtLVV.DisplayFormat = "N4";
                        }
                        break;
                    case 3:
                        edtHVV.DisplayFormat = "N3";
                        edtHVV.MaxValue = 999.999;
                        if (rdbVModeHL.Checked)
                        {
                            edtLVV.MaxValue = 999.999;
                            // For example, 123456 / 1000 = 123.456, within the 999.999 ceiling.
                            edtHVV.Value = FSetParamter.fVModeHV / 1000;
                            edtLVV.Value = FSetParamter.fVModeLV / 1000;
                            edtLVV.DisplayFormat = "N3";
                        }
                        else
                        {
                            // In range 3 the percent field keeps 99.9999 while the reference field
                            // goes up to 999.999, so the two ceilings differ in reference mode.
                            edtLVV.MaxValue = 99.9999;
                            edtHVV.Value = FSetParamter.fVModeHRef / 1000;
                            edtLVV.Value = FSetParamter.fVModeLRef;
                            edtLVV.DisplayFormat = "N4";
                        }
                        break;
                    default:
                        break;
                }

                //Resistance unit
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:RES:MODE?", mcResult) == 1)
                {
                    // The same HL-or-reference decision for resistance, again upper-cased before
                    // comparing.
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();

                    if (fsResult == "HL")
                    {
                        rdbRModeHL.Checked = true;
                        grpCompareHR.Text = FlanguageList["HR"];
                        grpCompareLR.Text = FlanguageList["LR"];
                        // In HL mode this unit may be overwritten by the range switch below. In
                        // reference mode the "%" set here stays, because the switch only changes
                        // lblCompareLR inside HL branches.
                        lblCompareLR.Text = "Ω";
                    }
                    else
                    {
                        rdbRModeRef.Checked = true;
                        grpCompareHR.Text = FlanguageList["Ref"];
                        grpCompareLR.Text = FlanguageList["%"];
                        lblCompareLR.Text = "%";
                    }
                }
                else
                {
                    return false;
                }


                Array.Clear(mcResult, 0, mcResult.Length);
                // As with voltage, all four resistance limits are read and stored regardless of
                // mode.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:RES:UPP?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fRModeHR = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:RES:REF?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fRModeHRef = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:RES:LOW?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fRModeLR = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:RES:PERC?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    FSetParamter.fRModeLRef = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                // Ranges 1 to 3 show mΩ and ranges 4 to 7 show Ω. The divisors run 10000, 1000,
                // 100 for ranges 1–3, repeat for ranges 4–6, and drop to 10 for range 7. Index 0
                // or -1 leaves the fields untouched.
                switch (cbxRRange.SelectedIndex)
                {
                    case 1:
                        lblCompareHR.Text = "mΩ";
                        edtHRR.DisplayFormat = "N4";
                        edtHRR.MaxValue = 9.9999;
                        if (rdbRModeHL.Checked)
                        {
                            edtLRR.MaxValue = 9.9999;
                            // For example, a stored fRModeHR of 25000 gives 25000 / 10000 =
                            // 2.5000, shown as N4.
                            edtHRR.Value = FSetParamter.fRModeHR / 10000;
                            edtLRR.Value = FSetParamter.fRModeLR / 10000;
                            lblCompareLR.Text = "mΩ";
                        }
                        else
                        {
                            edtLRR.MaxValue = 99.9999;
                            edtHRR.Value = FSetParamter.fRModeHRef / 10000;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                        }
                        // Applied after both branches, so range 1 uses N4 for the second field in
                        // HL and reference mode alike.
                        edtLRR.DisplayFormat = "N4";
                        lblCompareHR.Text = "mΩ";
                        break;
                    case 2:
                        lblCompareHR.Text = "mΩ";
                        edtHRR.DisplayFormat = "N3";
                        edtHRR.MaxValue = 99.999;
                        if (rdbRModeHL.Checked)
                        {
                            edtLRR.MaxValue = 99.999;
                            // For example, 12345 / 1000 = 12.345 under the 99.999 ceiling.
                            edtHRR.Value = FSetParamter.fRModeHR / 1000;
                            edtLRR.Value = FSetParamter.fRModeLR / 1000;
                            edtLRR.DisplayFormat = "N3";
                            lblCompareLR.Text = "mΩ";
                        }
                        else
                        {
                            edtLRR.MaxValue = 99.9999;
                            edtHRR.Value = FSetParamter.fRModeHRef / 1000;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                            edtLRR.DisplayFormat = "N4";
                        }
                        break;
                    case 3:
                        edtHRR.DisplayFormat = "N2";
                        edtHRR.MaxValue = 999.99;
                        lblCompareHR.Text = "mΩ";
                        if (rdbRModeHL.Checked)
                        {
                            // For example, 12345 / 100 = 123.45 mΩ, shown as N2.
                            edtHRR.Value = FSetParamter.fRModeHR / 100;
                            edtLRR.MaxValue = 999.99;
                            edtLRR.Value = FSetParamter.fRModeLR / 100;
                            edtLRR.DisplayFormat = "N2";
                            lblCompareLR.Text = "mΩ";
                        }
                        else
                        {
                            edtHRR.Value = FSetParamter.fRModeHRef / 100;
                            edtLRR.MaxValue = 99.9999;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                            edtLRR.DisplayFormat = "N4";
                        }
                        break;
                    case 4:
                        edtHRR.DisplayFormat = "N4";
                        // From range 4 upward the unit switches to Ω while the divisors restart at
                        // 10000.
                        lblCompareHR.Text = "Ω";
                        edtHRR.MaxValue = 9.9999;
                        if (rdbRModeHL.Checked)
                        {
                            edtHRR.Value = FSetParamter.fRModeHR / 10000;
                            edtLRR.MaxValue = 9.9999;
                            edtLRR.Value = FSetParamter.fRModeLR / 10000;
                            edtLRR.DisplayFormat = "N4";
                            lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            edtHRR.Value = FSetParamter.fRModeHRef / 10000;
                            edtLRR.MaxValue = 99.9999;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                            edtLRR.DisplayFormat = "N4";
                        }
                        break;
                    case 5:
                        edtHRR.DisplayFormat = "N3";
                        lblCompareHR.Text = "Ω";
                        edtHRR.MaxValue = 99.999;
                        if (rdbRModeHL.Checked)
                        {
                            // For example, fRModeHR 12345 / 1000 = 12.345 Ω under the 99.999
                            // ceiling.
                            edtHRR.Value = FSetParamter.fRModeHR / 1000;
                            edtLRR.MaxValue = 99.999;
                            edtLRR.Value = FSetParamter.fRModeLR / 1000;
                            edtLRR.DisplayFormat = "N3";
                            lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            edtHRR.Value = FSetParamter.fRModeHRef / 1000;
                            edtLRR.MaxValue = 99.9999;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                            edtLRR.DisplayFormat = "N4";
                        }
                        break;
                    case 6:
                        edtHRR.DisplayFormat = "N2";
                        lblCompareHR.Text = "Ω";
                        edtHRR.MaxValue = 999.99;
                        if (rdbRModeHL.Checked)
                        {
                            edtHRR.Value = FSetParamter.fRModeHR / 100;
                            edtLRR.MaxValue = 999.99;
                            edtLRR.Value = FSetParamter.fRModeLR / 100;
                            edtLRR.DisplayFormat = "N2";
                            lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            edtHRR.Value = FSetParamter.fRModeHRef / 100;
                            edtLRR.MaxValue = 99.9999;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                            edtLRR.DisplayFormat = "N4";
                        }
                        break;
                    case 7:
                        edtHRR.DisplayFormat = "N1";
                        lblCompareHR.Text = "Ω";
                        edtHRR.MaxValue = 9999.9;
                        if (rdbRModeHL.Checked)
                        {
                            // Range 7 keeps one decimal: 45678 / 10 = 4567.8 Ω, within the 9999.9
                            // ceiling.
                            edtHRR.Value = FSetParamter.fRModeHR / 10;
                            edtLRR.MaxValue = 9999.9;
                            edtLRR.Value = FSetParamter.fRModeLR / 10;
                            edtLRR.DisplayFormat = "N1";
                            lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            edtHRR.Value = FSetParamter.fRModeHRef / 10;
                            edtLRR.MaxValue = 99.9999;
                            edtLRR.Value = FSetParamter.fRModeLRef;
                            edtLRR.DisplayFormat = "N4";
                        }
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            // Returns true once every query has succeeded, including when the range index fell
            // through to the default branch.
            return true;
        }

        /// <summary>
        /// 讀取電阻設備比例設置
        /// </summary>
        /// <returns></returns>
        private bool ReadMxBConfig()
        {
            byte[] mcResult;
            string fsResult;

            try
            {
                mcResult = new byte[255];
                fsResult = "";

                GlobalVariable.LockSession.WaitOne();

                //Mx+B Enable
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:SCAL:STAT?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    // Only "off" turns scaling off; any other successful reply turns it on.
                    if (fsResult == "off")
                    {
                        rdbMxBOff.Checked = true;
                    }
                    else
                    {
                        rdbMxBOn.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //Mx+B V MValue
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:SCAL:VOLT:GAIN?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    if (!string.IsNullOrEmpty(fsResult))
                    {
                        fsResult = fsResult.Replace(".", FsDecimalPoint);
                        // The period-to-FsDecimalPoint swap above makes the culture-based parse
                        // accept the reply; a non-numeric reply still throws and goes to the
                        // caller.
                        edtMValueV.Value = Convert.ToDouble(fsResult);
                    }
                }

                //Mx+B V BValue
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:SCAL:VOLT:OFFS?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    if (!string.IsNullOrEmpty(fsResult))
                    {
                        fsResult = fsResult.Replace(".", FsDecimalPoint);
                        edtBValueV.Value = Convert.ToDouble(fsResult);
                    }
                }

                //Mx+B R MValue
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:SCAL:RES:GAIN?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    if (!string.IsNullOrEmpty(fsResult))
                    {
                        fsResult = fsResult.Replace(".", FsDecimalPoint);
                        edtMValueR.Value = Convert.ToDouble(fsResult);
                    }
                }

                //Mx+B R BValue
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:SCAL:RES:OFFS?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();

                    if (!string.IsNullOrEmpty(fsResult))
                    {
                        fsResult = fsResult.Replace(".", FsDecimalPoint);
                        edtBValueR.Value = Convert.ToDouble(fsResult);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            // Returns true whenever the state query succeeded, even if some or all of the value
            // queries failed.
            return true;
        }

        /// <summary>
        /// 讀其他設置
        /// </summary>
        /// <returns></returns>
        private bool ReadOtherSet()
        {
            byte[] mcResult;
            string fsResult;

            try
            {
                mcResult = new byte[255];
                fsResult = "";

                GlobalVariable.LockSession.WaitOne();

                //Average status
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:AVER:STAT?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();

                    // Only "ON" turns averaging on; any other reply selects Off.
                    if (fsResult == "ON")
                    {
						rdbAverageOn.Checked = true;
                    }
                    else
                    {
                        rdbAverageOff.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //Measurement count
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:AVER?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();
                    // Parsed as a whole number with no decimal-point swap. A reply such as "10"
                    // gives 10, while one with a fraction or other text makes Convert.ToInt32
                    // throw.
                    edtOtherSteupCount.Value = Convert.ToInt32(fsResult);
                }
                else
                {
                    return false;
                }

                //Trigger source
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "TRIG:SOUR?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();

                    // Only "EXTERNAL" selects the external source; every other reply selects auto.
                    if (fsResult == "EXTERNAL")
                    {
                        rdbTrigSourceExt.Checked = true;
                    }
                    else
                    {
                        rdbTrigSourceAuto.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //Trig Delay status
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "TRIG:DEL:STAT?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();

                    // Only "ON" enables the delay; any other reply selects Off, independent of the
                    // delay value read next.
                    if (fsResult == "ON")
                    {
                        rdbOtherSetupTrigDelayOn.Checked = true;
                    }
                    else
                    {
                        rdbOtherSetupTrigDelayOff.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                //Trig Delay
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "TRIG:DEL?", mcResult) == 1)
                {
                    // Not case-folded, since the value is numeric. The decimal separator is
                    // swapped before parsing, as in the other numeric reads.
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim();
                    fsResult = fsResult.Replace(".", FsDecimalPoint);
                    edtTrigDelay.Value = Convert.ToDouble(fsResult);
                }
                else
                {
                    return false;
                }

                //Statistics status
                Array.Clear(mcResult, 0, mcResult.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:STAT:STAT?", mcResult) == 1)
                {
                    fsResult = System.Text.Encoding.Default.GetString(mcResult, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();

                    // Only "ON" turns statistics on; anything else selects Off.
                    if (fsResult == "ON")
                    {
                        rdbStatisticsOn.Checked = true;
                    }
                    else
                    {
                        rdbStatisticsOff.Checked = true;
                    }
                }
                else
                {
                    return false;
                }              
            }
            finally
            {
                // Signalled in finally, so each early return above also releases the session.
                GlobalVariable.LockSession.Set();
            }

            return true;
        }
        #endregion
    }
}
