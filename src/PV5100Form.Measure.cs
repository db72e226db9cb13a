using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PV5100
{
    public partial class PV5100Form : Form
    {
        /// <summary>
        /// Chooses the unit and the number of decimals for each reading from its magnitude, using
        /// the same bands as GetResistanceStringFromBWay and GetVoltageStringFromBWay. It runs on
        /// the UI thread through updateMeterValue and takes LockSession itself, which works because
        /// the poller releases the lock before it invokes. The branches are tested in order, so a
        /// value on a shared boundary takes the earlier branch: exactly 0.003 Ω gives mΩ with
        /// precision 4.
        /// </summary>
        private void DisplayBWayMeterValue()
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();

                //处理电阻读数显示,低位显示
                if ((FMeterData.R >= 1e9))
                {
                    // A reading of 1e9 or more is shown raw in Ω rather than scaled. The same
                    // threshold keeps such values off the plot in updateMeterValue and turns them
                    // into '-OverFlow-' or '------' in the text formatters.
                    edtMeasureR.Value = FMeterData.R;
                    edtMeasureR.Precision = 4;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "Ω";
                }
                /*	Range is 2mΩ */
                else if((FMeterData.R>=-0.003)&&(FMeterData.R<=0.003))
                {
                    // Example: R = 0.0015 is shown as 1.5 mΩ with precision 4.
                    edtMeasureR.Value = FMeterData.R*1000;
                    edtMeasureR.Precision = 4;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "mΩ";
                }
                else if(((FMeterData.R>=-0.03)&&(FMeterData.R<= -0.003))||((FMeterData.R>=0.003)&&(FMeterData.R<=0.03)))
                {
                    // Example: R = 0.0125 lies between 0.003 and 0.03, so it is shown as 12.5 mΩ
                    // with precision 3. Each tenfold band upward drops one decimal.
                    edtMeasureR.Value = FMeterData.R*1000;
                    edtMeasureR.Precision = 3;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "mΩ";
                }
                else if(((FMeterData.R>= -0.3)&&(FMeterData.R<= -0.03))||((FMeterData.R>=0.03)&&(FMeterData.R<=0.3)))
                {
                    edtMeasureR.Value = FMeterData.R*1000;
                    edtMeasureR.Precision = 2;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "mΩ";
                }
                /*	Range is 2Ω*/
                else if(((FMeterData.R>=-3)&&(FMeterData.R<= -0.3))||((FMeterData.R>=0.3)&&(FMeterData.R<=3)))
                {
                    // From 0.3 Ω to 3 Ω the value is shown unscaled in Ω with four decimals.
                    edtMeasureR.Value = FMeterData.R;
                    edtMeasureR.Precision = 4;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "Ω";
                }
                else if(((FMeterData.R>=-30)&&(FMeterData.R<= -3))||((FMeterData.R>=3)&&(FMeterData.R<=30)))
                {
                    edtMeasureR.Value = FMeterData.R;
                    edtMeasureR.Precision = 3;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "Ω";
                }
                else if(((FMeterData.R>=-300)&&(FMeterData.R<= -30))||((FMeterData.R>=30)&&(FMeterData.R<=300)))
                {
                    edtMeasureR.Value = FMeterData.R;
                    edtMeasureR.Precision = 2;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "Ω";
                }
                else if(((FMeterData.R>=-3000)&&(FMeterData.R<= -300))||((FMeterData.R>=300)&&(FMeterData.R<=3000)))
                {
                    edtMeasureR.Value = FMeterData.R;
                    edtMeasureR.Precision = 1;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "Ω";
                }
                /*	Range is 2KΩ*/
                else if(((FMeterData.R>=-10000)&&(FMeterData.R<= -3000))||((FMeterData.R>=3000)&&(FMeterData.R<=10000)))
                {
                    // Example: R = 4700 is shown as 4700/1000 = 4.7 KΩ with precision 4.
                    edtMeasureR.Value = FMeterData.R/1000;
                    edtMeasureR.Precision = 4;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "KΩ";
                }
                else if(((FMeterData.R>=-100000)&&(FMeterData.R<= -10000))||((FMeterData.R>=10000)&&(FMeterData.R<=100000)))
                {
                    edtMeasureR.Value = FMeterData.R/1000;
                    edtMeasureR.Precision = 3;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "KΩ";
                }
                else if(((FMeterData.R>=-1e6)&&(FMeterData.R<= -100000))||((FMeterData.R>=100000)&&(FMeterData.R<=1e6)))
                {
                    edtMeasureR.Value = FMeterData.R/1000;
                    edtMeasureR.Precision = 2;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "KΩ";
                }
                else if(((FMeterData.R>=-1e7)&&(FMeterData.R<= -1e6))||((FMeterData.R>=1e6)&&(FMeterData.R<=1e7)))
                {
                    // Magnitudes above 1e7 but below 1e9, and negative values below -1e7, match no
                    // branch. In those cases edtMeasureR keeps the value and unit from the
                    // previous call.
                    edtMeasureR.Value = FMeterData.R/1000;
                    edtMeasureR.Precision = 1;
                    edtMeasureR.Size = new System.Drawing.Size(230, 40);
                    lblResistanceUnits.Text = "KΩ";
                }

                //处理电压读数显示,低位显示
                if(FMeterData.V>=1e9)
                {
                    // A voltage of 1e9 or more is shown raw in V with two decimals.
                    edtMeasureV.Value = FMeterData.V;
                    edtMeasureV.Precision = 2;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "V";
                }
                /*	Range is 2mV*/
                else if((FMeterData.V>= -1)&&(FMeterData.V<=1))
                {
                    // Every value from -1 V to 1 V is shown in mV. Example: V = 0.25 is shown as
                    // 250 mV with precision 2.
                    edtMeasureV.Value = FMeterData.V*1000;
                    edtMeasureV.Precision = 2;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "mV";
                }
                /*	Range is 2V*/
                else if(((FMeterData.V>=-6)&&(FMeterData.V<= -1))||((FMeterData.V>=1)&&(FMeterData.V<=6)))
                {
                    // Exactly 1 V has already taken the mV branch above, so this band only covers
                    // magnitudes above 1 V, up to 6 V.
                    edtMeasureV.Value = FMeterData.V;
                    edtMeasureV.Precision = 5;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "V";
                }
                else if(((FMeterData.V>=-60)&&(FMeterData.V<= -6))||((FMeterData.V>=6)&&(FMeterData.V<=60)))
                {
                    edtMeasureV.Value = FMeterData.V;
                    edtMeasureV.Precision = 4;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "V";
                }
                else if(((FMeterData.V>=-300)&&(FMeterData.V<= -60))||((FMeterData.V>=60)&&(FMeterData.V<=300)))
                {
                    edtMeasureV.Value = FMeterData.V;
                    edtMeasureV.Precision = 3;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "V";
                }
                /*	Range is 2kV*/
                else if(((FMeterData.V>=-1000)&&(FMeterData.V<= -300))||((FMeterData.V>=300)&&(FMeterData.V<=1000)))
                {
                    // The 300 to 1000 V band keeps precision 3, the same as the band before it.
                    edtMeasureV.Value = FMeterData.V;
                    edtMeasureV.Precision = 3;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "V";
                }
                else if(((FMeterData.V>=-10000)&&(FMeterData.V<= -1000))||((FMeterData.V>=1000)&&(FMeterData.V<=10000)))
                {
                    // Example: V = 2500 is shown as 2.5 KV with precision 5.
                    edtMeasureV.Value = FMeterData.V/1000;
                    edtMeasureV.Precision = 5;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "KV";
                }
                else if(((FMeterData.V>=-100000)&&(FMeterData.V<= -10000))||((FMeterData.V>=10000)&&(FMeterData.V<=100000)))
                {
                    edtMeasureV.Value = FMeterData.V/1000;
                    edtMeasureV.Precision = 4;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "KV";
                }
                else if(((FMeterData.V>=-1e6)&&(FMeterData.V<= -100000))||((FMeterData.V>=100000)&&(FMeterData.V<=1e6)))
                {
                    // Magnitudes above 1e6 and below 1e9 match no voltage branch, so the previous
                    // value and unit stay on screen.
                    edtMeasureV.Value = FMeterData.V/1000;
                    edtMeasureV.Precision = 3;
                    edtMeasureV.Size = new System.Drawing.Size(230, 40);
                    lblVoltageUnits.Text = "KV";
                }
            }
            finally
            {
                 GlobalVariable.LockSession.Set();
            }

        }

        /// <summary>
        /// Called on the UI thread once per poll cycle. It maps the warning states written by
        /// ReadMeterDataThread to localized texts from FlanguageList: 1 is hi, 2 is lo, 3 is in,
        /// and 4 is any other reply. Any other state value leaves the label text as it was.
        /// </summary>
        private void updateMeterValue()
        {
            switch (FMeterData.VoltageWarnState)
            {
                case 1:
                    lblVoltWarn.Text = FlanguageList["VoltWarnHi"];
                    break;
                case 2:
                    lblVoltWarn.Text = FlanguageList["VoltWarnLo"];
                    break;
                case 3:
                    lblVoltWarn.Text = FlanguageList["VoltWarnIn"];
                    break;
                case 4:
                    lblVoltWarn.Text = FlanguageList["VoltWarnClose"];
                    break;
            }
            switch (FMeterData.ResistanceWarnState)
            {
                case 1:
                    lblResWarn.Text = FlanguageList["ResWarnHi"];
                    break;
                case 2:
                    lblResWarn.Text = FlanguageList["ResWarnLo"];
                    break;
                case 3:
                    lblResWarn.Text = FlanguageList["ResWarnIn"];
                    break;
                case 4:
                    lblResWarn.Text = FlanguageList["ResWarnClose"];
                    break;
            }

            // When rdbMxBOff is checked, DisplayAWayMeterValue is used. Otherwise
            // DisplayBWayMeterValue formats the reading by magnitude band.
            if (rdbMxBOff.Checked)
            {
                DisplayAWayMeterValue();
            }
            else
            {
                DisplayBWayMeterValue();
            }
            // Channel 0 carries voltage and channel 1 carries resistance. A point is added only
            // when its quantity is selected, either alone or in the combined V+R mode.
            if (rdbDisplaySelectV.Checked || rdbDisplaySelectVR.Checked)
            {
                // Values of 1e9 or more are overflow markers rather than readings, so they are
                // left off the plot.
                if (FMeterData.V < 1e9)
                {
                    pltDrawValue.get_Channel(0).AddYElapsedTime(FMeterData.V);
                }
            }
            if (rdbDisplaySelectR.Checked || rdbDisplaySelectVR.Checked)
            {
                if (FMeterData.R < 1e9)
                {
                    pltDrawValue.get_Channel(1).AddYElapsedTime(FMeterData.R);
                }
            }
        }

        /// <summary>
        /// On .NET Framework, Thread.Abort raises ThreadAbortException in the poller, and its
        /// finally blocks still run. LockSession is therefore set even if the abort lands in the
        /// middle of an exchange. Setting the field to null lets StartReadMeasureDataThread create
        /// a new thread later.
        /// </summary>
        private void CloseMeasureDataThread()
        {
            if (FReadMeterDataThread != null)
            {
                FReadMeterDataThread.Abort();
                FReadMeterDataThread = null;
            }
        }

        /// <summary>
        /// Each pass of the poll loop holds LockSession while it reads the measurement (FETC?) and
        /// the voltage and resistance limit results into FMeterData and then waits 50 ms. It
        /// releases the lock and then invokes updateMeterValue. The loop ends only through a break
        /// on repeated communication failures, or through an abort from CloseMeasureDataThread.
        /// </summary>
        private void ReadMeterDataThread(object fm)
        {
            bool bCommunationError = false;
            // The count is reset only when FETC? succeeds, so failures of any of the three queries
            // add up until the next good FETC?. Once the count passes 3, the loop ends. Example:
            // with the link down, one cycle's three queries count 1, 2 and 3, and the next cycle's
            // FETC? makes 4, which breaks.
            int iErrorCount = 0;

            while (true)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // A 255-byte reply buffer is shared by the three queries. It is zeroed between
                    // them so that a shorter reply does not keep bytes from the previous one.
                    byte[] ari8Temp = new byte[255];
                    //fetch:  read downstair value
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC?", ari8Temp) == 1)
                    {
                        iErrorCount = 0;
                        // Trim('\0') strips the zero padding that follows the reply text in the
                        // buffer.
                        string sTemp = Encoding.Default.GetString(ari8Temp, 0, 255).Trim('\0');
                        string[] sa = sTemp.Split(',');
                        if (sa.Length == 1) //单电压或单电阻,当单电阻时回读值不带','
                        {
                            // A single field is taken as voltage only when the voltage radio
                            // button is checked; otherwise it is taken as resistance. The other
                            // quantity is then set to 0.
                            if (rdbDisplaySelectV.Checked)
                            {
                                sa[0] = sa[0].Replace(".", FsDecimalPoint);
                                FMeterData.V = Convert.ToDouble(sa[0]);
                                FMeterData.R = 0;
                            }
                            else
                            {
                                sa[0] = sa[0].Replace(".", FsDecimalPoint);
                                FMeterData.R = Convert.ToDouble(sa[0]);
                                FMeterData.V = 0;
                            }
                        }
                        if (sa.Length == 2)//同时测量电压和电阻
                        {
                            sa[0] = sa[0].Replace(".", FsDecimalPoint);
                            sa[1] = sa[1].Replace(".", FsDecimalPoint);
                            // In a two-field reply, resistance comes first and voltage second.
                            // ReadStatisticsData and ReadExcelData read the same order, with R at
                            // index 0.
                            FMeterData.R = Convert.ToDouble(sa[0]);
                            FMeterData.V = Convert.ToDouble(sa[1]);
                        }
                    }
                    else
                    {
                        // A failed FETC? does not skip the limit queries below, and FMeterData
                        // keeps the previous reading.
                        if (++iErrorCount > 3)
                        {
                            bCommunationError = true;
                            // A break inside the try still runs the finally, so the lock is
                            // released before the error is reported.
                            break;
                        }
                    }
                    Array.Clear(ari8Temp, 0, ari8Temp.Length);
                    // read Warning as hi lo in
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:VOLT:RES?", ari8Temp) == 1)
                    {
                        // The reply has its padding and whitespace removed and is lowered in case
                        // before it is compared with 'hi', 'lo' and 'in'. Any other text,
                        // including an empty reply, maps to state 4.
                        string sWarn = Encoding.Default.GetString(ari8Temp, 0, 255).Trim('\0').Trim().ToLower();
                        if (sWarn == "hi")
                        {
                            FMeterData.VoltageWarnState = 1;
                        }
                        else if (sWarn == "lo")
                        {
                            FMeterData.VoltageWarnState = 2;
                        }
                        else if (sWarn == "in")
                        {
                            FMeterData.VoltageWarnState = 3;
                        }
                        else
                        {
                            FMeterData.VoltageWarnState = 4;
                        }
                    }
                    else
                    {
                        if (++iErrorCount > 3)
                        {
                            bCommunationError = true;
                            break;
                        }
                    }
                    Array.Clear(ari8Temp, 0, ari8Temp.Length);
                    // Uses the same mapping as the voltage limit query, stored in
                    // ResistanceWarnState.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:LIM:RES:RES?", ari8Temp) == 1)
                    {
                        string sWarn = Encoding.Default.GetString(ari8Temp, 0, 255).Trim('\0').Trim().ToLower();
                        if (sWarn == "hi")
                        {
                            FMeterData.ResistanceWarnState = 1;
                        }
                        else if (sWarn == "lo")
                        {
                            FMeterData.ResistanceWarnState = 2;
                        }
                        else if (sWarn == "in")
                        {
                            FMeterData.ResistanceWarnState = 3;
                        }
                        else
                        {
                            FMeterData.ResistanceWarnState = 4;
                        }
                    }
                    else
                    {
                        if (++iErrorCount > 3)
                        {
                            bCommunationError = true;
                            break;
                        }
                    }
                    // The 50 ms pause happens while the lock is still held, which spaces out the
                    // polls. UI handlers waiting on LockSession get their turn only after the
                    // finally runs.
                    Thread.Sleep(50);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                try
                {
                    // Invoke blocks until updateMeterValue has finished on the UI thread, so the
                    // next poll starts only after the display is updated. Exceptions from Invoke,
                    // such as those raised while the form is being disposed, are swallowed and
                    // polling continues.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateMeterValue(updateMeterValue));
                    }
                }
                catch
                {
                }
            }
            // Reached only through a break after too many failed queries.
            if (bCommunationError)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateCommnuicationError(updateCommnuicationError));//通讯异常直接关闭窗体
                }
            }
        }

        /// <summary>
        /// Does nothing if a poller already exists, so repeated clicks do not start a second
        /// thread. A background thread does not keep the process alive once the foreground threads
        /// end.
        /// </summary>
        private void StartReadMeasureDataThread()
        {
            if (FReadMeterDataThread == null)
            {
                FReadMeterDataThread = new Thread(ReadMeterDataThread);
                FReadMeterDataThread.IsBackground = true;
                FReadMeterDataThread.Start(this);
            }
        }

        void btnOnLine_Click(object sender, EventArgs e)
        {
            // While FbInitSet is true, the display-select click handlers return early during
            // connection setup. An early return below leaves the flag true, so those handlers stay
            // inactive until a later connect succeeds.
            FbInitSet = true;
            /*	1.Test the hardware is operator normaly */
            if (!IsCommunicationSuccess())
            {
                return;
            }

            if (!GetMachineInitStatus())
            {
                return;
            }
            // Polling starts only after both checks pass and online mode has been set.
            SetOnLineMode(true);
            StartReadMeasureDataThread();
            FbInitSet = false;
        }

        void btnOffLine_Click(object sender, EventArgs e)
        {
            // The poller is aborted first and given one second before online mode is cleared.
            // SYST:Loc is then sent under the lock.
            CloseMeasureDataThread();
            Thread.Sleep(1000);
            SetOnLineMode(false);
            GlobalVariable.LockSession.WaitOne();
            try
            {
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:Loc");
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        /// <summary>
        /// Both grid resize handlers pass their grid to ResizeDataGridView.
        /// </summary>
        void grdStatisties_Resize(object sender, EventArgs e)
        {
            ResizeDataGridView(grdStatisties);
        }

        void grdExcel_Resize(object sender, EventArgs e)
        {
            ResizeDataGridView(grdExcel);
        }
        /// <summary>
        /// Produces the text form of a voltage for the grids, using the same bands and decimals as
        /// the voltage part of DisplayBWayMeterValue and the current culture's decimal separator.
        /// Examples: 0.0123 gives '12.30mV' and 2345.6 gives '2.34560KV'. Values that match no
        /// band, such as 5e6, return an empty string.
        /// </summary>
        private string GetVoltageStringFromBWay(double f)
        {
            string sTemp = "";

            // This test is strictly greater than, while the resistance formatter uses >=. So
            // exactly 1e10 gives '-OverFlow-' for voltage but '------' for resistance.
            if (f > 1e10)
            {
                sTemp = "------";
            }
            else if (f >= 1e9)
            {
                sTemp = "-OverFlow-";
            }
            else if ((f >= -1) && (f <= 1))
            {
                sTemp = String.Format("{0:F2}mV", f * 1000);
            }
            else if (((f >= -6) && (f <= -1)) || ((f >= 1) && (f <= 6)))
            {
                sTemp = String.Format("{0:F5}V", f);
            }
            else if (((f >= -60) && (f <= -6)) || ((f >= 6) && (f <= 60)))
            {
                sTemp = String.Format("{0:F4}V", f);
            }
            else if (((f >= -300) && (f <= -60)) || ((f >= 60) && (f <= 300)))
            {
                sTemp = String.Format("{0:F3}V", f);
            }
            else if (((f >= -1000) && (f <= -300)) || ((f >= 300) && (f <= 1000)))
            {
                sTemp = String.Format("{0:F3}V", f);
            }
            else if (((f >= -10000) && (f <= -1000)) || ((f >= 1000) && (f <= 10000)))
            {
                sTemp = String.Format("{0:F5}KV", f / 1000);
            }
            else if (((f >= -100000) && (f <= -10000)) || ((f >= 10000) && (f <= 100000)))
            {
                sTemp = String.Format("{0:F4}KV", f / 1000);
            }
            else if (((f >= -1e6) && (f <= -100000)) || ((f >= 100000) && (f <= 1e6)))
            {
                sTemp = String.Format("{0:F3}KV", f / 1000);
            }
            return sTemp;
        }

        /// <summary>
        /// Produces the text form of a resistance, banded like DisplayBWayMeterValue: mΩ up to 0.3,
        /// Ω up to 3000, and KΩ up to 1e7. Examples: 0.0125 gives '12.500mΩ', 250 gives '250.00Ω'
        /// and 4700 gives '4.7000KΩ'. A magnitude between 1e7 and 1e9 returns an empty string.
        /// </summary>
        private string GetResistanceStringFromBWay(double f)
        {
            string sTemp = "";
             if (f >= 1e10)
            {
                sTemp = "------";
            }
             else if (f >= 1e9)
             {
                 sTemp = "-OverFlow-";
             }
             else if ((f >= -0.003) && (f <= 0.003))
             {
                 sTemp = String.Format("{0:F4}mΩ", f * 1000);
             }
             else if (((f >= -0.03) && (f <= -0.003)) || ((f >= 0.003) && (f <= 0.03)))
             {
                 sTemp = String.Format("{0:F3}mΩ", f * 1000);
             }
             else if (((f >= -0.3) && (f <= -0.03)) || ((f >= 0.03) && (f <= 0.3)))
             {
                 sTemp = String.Format("{0:F2}mΩ", f * 1000);
             }
             else if (((f >= -3) && (f <= -0.3)) || ((f >= 0.3) && (f <= 3)))
             {
                 sTemp = String.Format("{0:F4}Ω", f);
             }
             else if (((f >= -30) && (f <= -3)) || ((f >= 3) && (f <= 30)))
             {
                 sTemp = String.Format("{0:F3}Ω", f);
             }
             else if (((f >= -300) && (f <= -30)) || ((f >= 30) && (f <= 300)))
             {
                 sTemp = String.Format("{0:F2}Ω", f);
             }
             else if (((f >= -3000) && (f <= -300)) || ((f >= 300) && (f <= 3000)))
             {
                 sTemp = String.Format("{0:F1}Ω", f);
             }
             else if (((f >= -10000) && (f <= -3000)) || ((f >= 3000) && (f <= 10000)))
             {
                 sTemp = String.Format("{0:F4}KΩ", f / 1000);
             }
             else if (((f >= -100000) && (f <= -10000)) || ((f >= 10000) && (f <= 100000)))
             {
                 sTemp = String.Format("{0:F3}KΩ", f / 1000);
             }
             else if (((f >= -1e6) && (f <= -100000)) || ((f >= 100000) && (f <= 1e6)))
             {
                 sTemp = String.Format("{0:F2}KΩ", f / 1000);
             }
             else if (((f >= -1e7) && (f <= -1e6)) || ((f >= 1e6) && (f <= 1e7)))
             {
                 sTemp = String.Format("{0:F1}KΩ", f / 1000);
             }
             return sTemp;
        }
        /// <summary>
        /// Fills the two fixed rows of grdStatisties from one CALC:STAT:DATA? reply of 22 fields
        /// separated by ';'. Odd indexes go to row 0 (voltage) and even indexes to row 1
        /// (resistance). Any other field count leaves the grid unchanged. A field that fails to
        /// parse throws out of the method after the finally has released the lock.
        /// </summary>
        private void ReadStatisticsData()
        {
            // The buffer is 1024 bytes, larger than the 255 used for single readings, so it can
            // hold the 22-field reply.
            byte[] ari8Temp = new Byte[1024];
            try
            {
                GlobalVariable.LockSession.WaitOne();

                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:STAT:DATA?", ari8Temp) == 1)
                {
                    string sTemp = Encoding.Default.GetString(ari8Temp, 0, 1024);
                    string[] sa = sTemp.Trim('\0').Split(';');
                    if (sa.Length == 22)
                    {
                        // Only fields 0 to 11, 14 and 15 are parsed as doubles and need the
                        // decimal swap. Fields 12, 13, 16 and 17 go through Convert.ToInt32, and
                        // 18 to 21 are copied as text.
                        sa[0] = sa[0].Replace(".", FsDecimalPoint);
                        sa[1] = sa[1].Replace(".", FsDecimalPoint);
                        sa[2] = sa[2].Replace(".", FsDecimalPoint);
                        sa[3] = sa[3].Replace(".", FsDecimalPoint);
                        sa[4] = sa[4].Replace(".", FsDecimalPoint);
                        sa[5] = sa[5].Replace(".", FsDecimalPoint);
                        sa[6] = sa[6].Replace(".", FsDecimalPoint);
                        sa[7] = sa[7].Replace(".", FsDecimalPoint);
                        sa[8] = sa[8].Replace(".", FsDecimalPoint);
                        sa[9] = sa[9].Replace(".", FsDecimalPoint);
                        sa[10] = sa[10].Replace(".", FsDecimalPoint);
                        sa[11] = sa[11].Replace(".", FsDecimalPoint);
                        sa[14] = sa[14].Replace(".", FsDecimalPoint);
                        sa[15] = sa[15].Replace(".", FsDecimalPoint);
                        // Cells 0 to 2, 5 and 7 use the banded voltage text, while cells 3 and 4
                        // are plain numbers with two decimals.
                        grdStatisties.Rows[0].Cells[0].Value = GetVoltageStringFromBWay(Convert.ToDouble(sa[1]));
                        grdStatisties.Rows[0].Cells[1].Value = GetVoltageStringFromBWay(Convert.ToDouble(sa[3]));
                        grdStatisties.Rows[0].Cells[2].Value = GetVoltageStringFromBWay(Convert.ToDouble(sa[5]));
                        grdStatisties.Rows[0].Cells[3].Value = String.Format("{0:F2}", Convert.ToDouble(sa[7]));
                        grdStatisties.Rows[0].Cells[4].Value = String.Format("{0:F2}", Convert.ToDouble(sa[9]));
                        grdStatisties.Rows[0].Cells[5].Value = GetVoltageStringFromBWay(Convert.ToDouble(sa[11]));
                        // D4 pads counts with zeros, so 7 becomes '0007'.
                        grdStatisties.Rows[0].Cells[6].Value = Convert.ToInt32(sa[13]).ToString("D4");
                        grdStatisties.Rows[0].Cells[7].Value = GetVoltageStringFromBWay(Convert.ToDouble(sa[15]));
                        grdStatisties.Rows[0].Cells[8].Value = Convert.ToInt32(sa[17]).ToString("D4");
                        // Cell 9 joins two raw fields; for example, '12' and '30' give '12/30'.
                        grdStatisties.Rows[0].Cells[9].Value = sa[19] + "/" + sa[21];


                        // Row 1 mirrors row 0 using the even-index resistance fields, so fields k
                        // and k+1 land in the same column for resistance and voltage.
                        grdStatisties.Rows[1].Cells[0].Value = GetResistanceStringFromBWay(Convert.ToDouble(sa[0]));
                        grdStatisties.Rows[1].Cells[1].Value = GetResistanceStringFromBWay(Convert.ToDouble(sa[2]));
                        grdStatisties.Rows[1].Cells[2].Value = GetResistanceStringFromBWay(Convert.ToDouble(sa[4]));
                        grdStatisties.Rows[1].Cells[3].Value = String.Format("{0:F2}", Convert.ToDouble(sa[6]));
                        grdStatisties.Rows[1].Cells[4].Value = String.Format("{0:F2}", Convert.ToDouble(sa[8]));
                        grdStatisties.Rows[1].Cells[5].Value = GetResistanceStringFromBWay(Convert.ToDouble(sa[10]));
                        grdStatisties.Rows[1].Cells[6].Value = Convert.ToInt32(sa[12]).ToString("D4");
                        grdStatisties.Rows[1].Cells[7].Value = GetResistanceStringFromBWay(Convert.ToDouble(sa[14]));
                        grdStatisties.Rows[1].Cells[8].Value = Convert.ToInt32(sa[16]).ToString("D4");
                        grdStatisties.Rows[1].Cells[9].Value = sa[18] + "/" + sa[20];
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        /// <summary>
        /// Adds one row to grdExcel per call. It asks MEM:COUN? for the stored count and writes it,
        /// padded with zeros, into a new row. It then sends CALC:EXCEL:DATA? with that count and
        /// fills the row from a four-field ',' reply: resistance, voltage, then two fields copied
        /// as text. A count of 0 returns without adding a row, and that return still passes through
        /// the finally that releases the lock.
        /// </summary>
        private void ReadExcelData()
        {
            try
            {
                byte[] ari8Temp = new Byte[255];
                string sTemp = "";
                //read memory count
                GlobalVariable.LockSession.WaitOne();
                Array.Clear(ari8Temp, 0, ari8Temp.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEM:COUN?", ari8Temp) == 1)
                {
                    sTemp = Encoding.Default.GetString(ari8Temp, 0, 255).Trim('\0').Trim();
                    // An empty reply skips everything, and a non-numeric one makes Convert.ToInt32
                    // throw.
                    if (!string.IsNullOrEmpty(sTemp))
                    {
                        int count = Convert.ToInt32(sTemp);
                        if (count == 0)
                        {
                            return;
                        }
                        // The row is added before the data query. If that query fails, or its
                        // reply does not have four fields, the row keeps only its count cell.
                        int i = grdExcel.Rows.Add();
                        grdExcel.Rows[i].Cells[0].Value = count.ToString("D4");

                        // The buffer is zeroed again so the count text cannot leak into the data
                        // reply. Example: a count of 12 sends 'CALC:EXCEL:DATA? 12'.
                        Array.Clear(ari8Temp, 0, ari8Temp.Length);
                        if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CALC:EXCEL:DATA? " + count.ToString(), ari8Temp) == 1)
                        {
                            sTemp = Encoding.Default.GetString(ari8Temp, 0, 255).Trim('\0').Trim();
                            string[] sa = sTemp.Split(',');
                            if (sa.Length == 4)
                            {
                                sa[0] = sa[0].Replace(".", FsDecimalPoint);
                                sa[1] = sa[1].Replace(".", FsDecimalPoint);
                                grdExcel.Rows[i].Cells[1].Value = GetVoltageStringFromBWay(Convert.ToDouble(sa[1]));
                                grdExcel.Rows[i].Cells[2].Value = GetResistanceStringFromBWay(Convert.ToDouble(sa[0]));
                                grdExcel.Rows[i].Cells[3].Value = sa[2];
                                grdExcel.Rows[i].Cells[4].Value = sa[3];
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
        /// Runs on the UI thread and blocks it for 500 ms after *TRG with the lock held, plus the
        /// optional trigger delay, plus the reads. btnTrig stays disabled until these finish.
        /// </summary>
        void btnTrig_Click(object sender, EventArgs e)
        {
            btnTrig.Enabled = false;
            GlobalVariable.LockSession.WaitOne();
            try
            {
                // The lock is released before the reads because ReadStatisticsData and
                // ReadExcelData take LockSession themselves.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "*TRG");
                Thread.Sleep(500);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            if (rdbStatisticsOn.Checked)
            {
                if (rdbOtherSetupTrigDelayOn.Checked)
                {
                    // edtTrigDelay holds seconds, so 1.5 gives a 1500 ms wait. The int cast drops
                    // any fraction of a millisecond.
                    Thread.Sleep((int)(edtTrigDelay.Value * 1000));
                }
                ReadStatisticsData();
                ReadExcelData();
                ReadAndDrawVoltageWave();
                ReadAndDrawResistanceWave();
            }
            btnTrig.Enabled = true;
        }
        /// <summary>
        /// Clears the instrument's statistics and empties both grids in one locked section.
        /// ReadStatisticsData writes to Rows[0] and Rows[1] directly, so the statistics grid must
        /// have those rows again before the next trigger.
        /// </summary>
        void btnClear_Click(object sender, EventArgs e)
        {
            GlobalVariable.LockSession.WaitOne();
            try
            {
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:STAT:CLEA");
                grdStatisties.Rows.Clear();
                grdExcel.Rows.Clear();
                InitGrdStatisties();
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Clear and Export are enabled only on tab 1. The instrument's display is switched to
        /// match: DISP:METER on tab 0, and on tab 1 the command chosen by tabMainStatisties (0
        /// gives STAT, 1 gives EXC, 2 and 3 give WAVE). Other tabs send nothing.
        /// </summary>
        void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedIndex == 1)
            {
                btnClear.Enabled = true;
            }
            else
            {
                btnClear.Enabled = false;
            }
            btnExport.Enabled = btnClear.Enabled;
            GlobalVariable.LockSession.WaitOne();
            try
            {
                if (tabMain.SelectedIndex == 0)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "DISP:METER");
                }
                else if (tabMain.SelectedIndex == 1)
                {
                    switch (tabMainStatisties.SelectedIndex)
                    {
                        case 0:
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "DISP:STAT:STAT");
                            break;
                        case 1:
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "DISP:STAT:EXC");
                            break;
                        case 2:
                        case 3:
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "DISP:STAT:WAVE");
                            break;
                    }
                }
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Only statistics subtabs 0 and 1 export; any other subtab index does nothing.
        /// </summary>
        void btnExport_Click(object sender, EventArgs e)
        {
            if (tabMainStatisties.SelectedIndex == 0)
            {
                ExportStatisties();
            }
            else if (tabMainStatisties.SelectedIndex == 1)
            {
                ExportExcel();
            }
        }

        /// <summary>
        /// Skipped while FbInitSet is set during connection. It sends FUNC VOLT and then restarts
        /// the plot. It clears the plot data, resets the elapsed-time origin of both channels, and
        /// sets both Y axes to minimum 0 with span 1, so AddYElapsedTime begins a new trace.
        /// Afterwards only the voltage reading and voltage warning are visible.
        /// </summary>
        void rdbDisplaySelectV_Click(object sender, EventArgs e)
        {
            if (FbInitSet)
                return;
            GlobalVariable.LockSession.WaitOne();
            try
            {
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC VOLT");
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            pltDrawValue.ClearAllData();
            pltDrawValue.get_Channel(0).ResetElapsedStartTime();
            pltDrawValue.get_Channel(1).ResetElapsedStartTime();
            pltDrawValue.get_YAxis(0).Min = 0;
            pltDrawValue.get_YAxis(0).Span = 1;
            pltDrawValue.get_YAxis(1).Min = 0;
            pltDrawValue.get_YAxis(1).Span = 1;
            pltDrawValue.get_ToolBar(0).DoButtonClickResume();

            edtMeasureV.Visible = true;
            lblVoltageUnits.Visible = true;
            edtMeasureR.Visible = false;
            lblResistanceUnits.Visible = false;
            lblVoltWarn.Visible = true;
            lblResWarn.Visible = false;

        }
        /// <summary>
        /// Resistance counterpart of rdbDisplaySelectV_Click. It sends FUNC RES, restarts the plot
        /// in the same way, and shows only the resistance reading and resistance warning.
        /// </summary>
        void rdbDisplaySelectR_Click(object sender, EventArgs e)
        {
            if (FbInitSet)
                return;
            GlobalVariable.LockSession.WaitOne();
            try
            {
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC RES");
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            pltDrawValue.ClearAllData();
            pltDrawValue.get_Channel(0).ResetElapsedStartTime();
            pltDrawValue.get_Channel(1).ResetElapsedStartTime();

            pltDrawValue.get_YAxis(0).Min = 0;
            pltDrawValue.get_YAxis(0).Span = 1;
            pltDrawValue.get_YAxis(1).Min = 0;
            pltDrawValue.get_YAxis(1).Span = 1;
            pltDrawValue.get_ToolBar(0).DoButtonClickResume();
            edtMeasureV.Visible = false;
            lblVoltageUnits.Visible = false;
            edtMeasureR.Visible = true;
            lblResistanceUnits.Visible = true;
            lblVoltWarn.Visible = false;
            lblResWarn.Visible = true;
        }

    }
}
