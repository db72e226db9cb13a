/*
 * Event handlers that turn the user's choices on this form into text commands for the instrument
 * at FiHardwareAddr, sent through IteVirtualLayerClass.IteDC_WriteCmd, and that keep the
 * comparison-limit editors in step with the selected range and limit mode. Every handler first
 * returns if FbInitSet is true. Handlers that change other controls in code set the flag while
 * they work, so any handler triggered by those changes returns without writing. Each write happens
 * while GlobalVariable.LockSession is held, followed by a 50 ms pause before the lock is released.
 * The range and mode handlers share one display rule: a stored FSetParamter limit is divided by
 * ten to the power n and shown with n decimals, where n depends on the range. In Ref mode the
 * second field is a percentage shown unscaled with four decimals.
 */
using System;
using System.Windows.Forms;

namespace PV5100
{    
	public partial class PV5100Form : Form
    {
        
        //--------------------------------------------------
        //顯示模式VR
        //--------------------------------------------------
        private void rdbDisplaySelectVR_Click(object sender, EventArgs e)
        {
            // FbInitSet is true while controls are being changed in code, either during start-up
            // or inside another handler below. Returning here keeps such changes from sending a
            // command to the instrument.
            if(FbInitSet != false)
                return;
            try
            {
                // The session lock serialises access to the instrument across handlers. It is
                // released in the finally block, so a failing write still lets later handlers take
                // it.
                GlobalVariable.LockSession.WaitOne();
                // The plot and readout updates below run only after this write returns. If it
                // throws, the exception is rethrown and they are skipped.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "FUNC RV");
                // Sleeping while still holding the lock means the next command on the session,
                // from any handler, starts at least 50 ms after this one.
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                // The bare throw rethrows the original exception with its stack trace. The finally
                // block still runs on the way out.
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }            
            // Drops the old samples and restarts elapsed time on both channels, so the trace for
            // the new function starts from an empty plot at time zero.
            this.pltDrawValue.ClearAllData();
            this.pltDrawValue.get_Channel(0).ResetElapsedStartTime();
            this.pltDrawValue.get_Channel(1).ResetElapsedStartTime();
            // Both Y axes are reset to start at 0 with a span of 1, which discards any scaling
            // left over from the previous function.
            this.pltDrawValue.get_YAxis(0).Min = 0;
            this.pltDrawValue.get_YAxis(0).Span =1;
            this.pltDrawValue.get_YAxis(1).Min = 0;
            this.pltDrawValue.get_YAxis(1).Span =1;
            // Resumes the plot through its first toolbar once the data and axes have been reset.
            this.pltDrawValue.get_ToolBar(0).DoButtonClickResume();
            // The value and unit for both voltage and resistance are shown, together with both
            // warning labels.
            this.edtMeasureV.Visible = true;
            this.lblVoltageUnits.Visible = true;
            this.edtMeasureR.Visible = true;
            this.lblResistanceUnits.Visible = true;
            this.lblVoltWarn.Visible = true;
            this.lblResWarn.Visible = true;
        }
        //--------------------------------------------------
        //取樣速度選擇
        //--------------------------------------------------
        private void cbxMSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore index changes made in code while FbInitSet is set.
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The selected item's text is appended to the command exactly as it appears, so
                // each combo item must be a value the instrument accepts. For example, an item "X"
                // is sent as "SAMP:RATE X".
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "SAMP:RATE " + this.cbxMSpeed.Items[this.cbxMSpeed.SelectedIndex].ToString());
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Released even when the write throws, so later handlers are not blocked.
                GlobalVariable.LockSession.Set();
            }
        }
        //--------------------------------------------------
        //電阻量測檔位選擇
        //--------------------------------------------------
		private void cbxRRange_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Skip when this index change was made in code by another handler.
            if(FbInitSet != false)
                return;
            // Set before any control is touched, so the radio and editor changes below do not
            // cascade into command-sending handlers. The finally block clears it.
            FbInitSet = true;            
            // The comparison panel depends on both combos. Here it is enabled only if the voltage
            // combo is not on index 0 (auto), and case 0 below disables it for resistance. The
            // result is that the panel is enabled only when neither quantity is on auto.
            this.panCompareConfig.Enabled =  !(this.cbxVRange.SelectedIndex == 0);           
            try
            {
                GlobalVariable.LockSession.WaitOne();                
                // Each index sends one range command, then sets the resistance limit editors'
                // format, maximum and value. An index outside 0–7 sends nothing but still pauses.
                switch(this.cbxRRange.SelectedIndex)
                {
                    case 0://AUTO
                        // With auto range the limits cannot be configured, so the panel is
                        // disabled and the comparison radio is forced to off.
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "AUT:RES 1");
                        this.panCompareConfig.Enabled = false;
                        // The flag is set around the Checked change, so an off handler reached
                        // from it returns without writing. Afterwards the flag stays false until
                        // finally clears it again.
                        FbInitSet =true;
                        this.rdbCompareOff.Checked = true;
                        FbInitSet = false;
                        break;
                    // For the 6.0000 mΩ range, stored limits are divided by 10000 and shown with
                    // four decimals. For example, a stored 12345 shows as 1.2345, and the maximum
                    // of 9.9999 is the largest four-decimal value below 10.
                    case 1://6.0000 mREF
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 0.003");
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.DisplayFormat = "N4";
                        this.edtHRR.MaxValue = 9.9999;
                        // In HL mode both editors hold limits in the range's unit with the same
                        // scaling. In Ref mode the HR editor holds the reference value, scaled the
                        // same way, and the LR editor holds a percentage.
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtLRR.MaxValue = 9.9999;
                            this.edtHRR.Value = FSetParamter.fRModeHR / 10000d;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 10000d;
                            this.lblCompareLR.Text = "mΩ";
                        }
                        else
                        {
                            // The Ref percentage field always allows up to 99.9999 with four
                            // decimals, whatever the range.
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 10000d;
                            // The percentage is shown as stored, with no scaling.
                            this.edtLRR.Value = FSetParamter.fRModeLRef ;
                        }
                        this.edtLRR.DisplayFormat = "N4";
                        this.lblCompareHR.Text = "mΩ";
                        break;
                    // For 60.000 mΩ the divisor is 1000 with three decimals, so a stored 12345
                    // shows as 12.345 and the maximum is 99.999.
                    case 2://60.000 mREF
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 0.03");
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.DisplayFormat = "N3";
                        this.edtHRR.MaxValue = 99.999;
                        // The LR unit label is set only in HL mode. In Ref mode it keeps the "%"
                        // set by the Ref mode handler.
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtLRR.MaxValue = 99.999;
                            this.edtHRR.Value = FSetParamter.fRModeHR / 1000d;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 1000d;
                            this.edtLRR.DisplayFormat = "N3";
                            this.lblCompareLR.Text = "mΩ";
                        }
                        else
                        {
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 1000d;
                            this.edtLRR.Value = FSetParamter.fRModeLRef ;
                            this.edtLRR.DisplayFormat = "N4";
                        }	
                        break;
                    // For 600.00 mΩ the divisor is 100 with two decimals, so a stored 12345 shows
                    // as 123.45 and the maximum is 999.99.
                    case 3://600.00 mREF
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 0.3");
                        this.edtHRR.DisplayFormat = "N2";
                        this.edtHRR.MaxValue = 999.99;
                        this.lblCompareHR.Text = "mΩ";
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHR / 100d;
                            this.edtLRR.MaxValue = 999.99;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 100d;
                            this.edtLRR.DisplayFormat = "N2";		
                            this.lblCompareLR.Text = "mΩ";
                        }
                        else
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 100d;
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtLRR.Value = FSetParamter.fRModeLRef;
                            this.edtLRR.DisplayFormat = "N4";
                        }	
                        break;
                    // The ohm ranges repeat the digit layouts of the milliohm ranges (N4, N3, N2),
                    // with the same divisors. Only the unit label changes, to Ω.
                    case 4://6.0000 Ref
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 3");
                        this.edtHRR.DisplayFormat = "N4";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 9.9999;
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHR / 10000d;
                            this.edtLRR.MaxValue = 9.9999;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 10000d;
                            this.edtLRR.DisplayFormat = "N4";
                            this.lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 10000d;
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtLRR.Value = FSetParamter.fRModeLRef;
                            this.edtLRR.DisplayFormat = "N4";
                        }	
                        break;
                    // For 60.000 Ω, a stored 12345 is divided by 1000 and shows as 12.345.
                    case 5://60.000 Ref
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 30");
                        this.edtHRR.DisplayFormat = "N3";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 99.999;
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHR / 1000d;
                            this.edtLRR.MaxValue = 99.999;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 1000d;
                            this.edtLRR.DisplayFormat = "N3";		
                            this.lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 1000d;
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtLRR.Value = FSetParamter.fRModeLRef;
                            this.edtLRR.DisplayFormat = "N4";
                        }	
                        break;
                    // For 600.00 Ω, a stored 12345 is divided by 100 and shows as 123.45.
                    case 6://600.00 Ref
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 300");
                        this.edtHRR.DisplayFormat = "N2";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 999.99;
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHR / 100d;
                            this.edtLRR.MaxValue = 999.99;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 100d;
                            this.edtLRR.DisplayFormat = "N2";		
                            this.lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 100d;
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtLRR.Value = FSetParamter.fRModeLRef ;
                            this.edtLRR.DisplayFormat = "N4";
                        }	
                        break;
                    // For 6000.0 Ω the divisor is 10 with one decimal, so a stored 12345 shows as
                    // 1234.5 and the maximum is 9999.9.
                    case 7://6000.0 Ref
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "RES:RANG 3000");
                        this.edtHRR.DisplayFormat = "N1";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 9999.9;
                        if(this.rdbRModeHL.Checked)
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHR / 10d;
                            this.edtLRR.MaxValue = 9999.9;
                            this.edtLRR.Value = FSetParamter.fRModeLR / 10d;
                            this.edtLRR.DisplayFormat = "N1";		
                            this.lblCompareLR.Text = "Ω";
                        }
                        else
                        {
                            this.edtHRR.Value = FSetParamter.fRModeHRef / 10d;
                            this.edtLRR.MaxValue = 99.9999;
                            this.edtLRR.Value = FSetParamter.fRModeLRef;
                            this.edtLRR.DisplayFormat = "N4";
                        }
                        break;
                }
                // The pause happens inside the lock, after both the range command and the editor
                // updates.
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Releasing the lock and clearing the flag both happen in finally. If the flag
                // stayed set after an exception, every handler on the form would return early from
                // then on.
                GlobalVariable.LockSession.Set();
                FbInitSet =false;
            }
		}

        //--------------------------------------------------
        //電壓量測檔位選擇
        //--------------------------------------------------
		private void cbxVRange_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Skip when this index change was made in code by another handler.
            if(FbInitSet != false)
                return;
            // Set while the editors and the comparison radio are changed below, and cleared in
            // finally.
            FbInitSet =true;
            // This mirrors the resistance handler: the panel stays enabled only if resistance is
            // not on auto, and case 0 below disables it for voltage.
            this.panCompareConfig.Enabled =  !(this.cbxRRange.SelectedIndex == 0);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Only indexes 0–3 are handled. Any other index sends no command and changes no
                // editor.
                switch(this.cbxVRange.SelectedIndex)
                {
                    case 0:
                        // On auto voltage range the panel is disabled and comparison is switched
                        // off while the flag is still set. The flag is then cleared before the
                        // pause.
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "AUT:VOLT 1");
                        this.panCompareConfig.Enabled = false;
                        this.rdbCompareOff.Checked = true;
                        FbInitSet =false;
                        break;
                    // For the 6 V range, stored values are divided by 100000 with five decimals.
                    // For example, a stored 123456 shows as 1.23456, and the maximum is 9.99999.
                    case 1:
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "VOLT:RANG 6");
                        this.edtHVV.DisplayFormat = "N5";
                        this.edtHVV.MaxValue = 9.99999;
                        if(this.rdbVModeHL.Checked)
                        {
                            this.edtLVV.MaxValue = 9.99999;
                            this.edtHVV.Value = FSetParamter.fVModeHV / 100000d;
                            this.edtLVV.Value = FSetParamter.fVModeLV / 100000d;
                            this.edtLVV.DisplayFormat = "N5";
                        }
                        else
                        {
                            this.edtHVV.Value = FSetParamter.fVModeHRef / 100000d;
                            this.edtLVV.MaxValue = 99.9999;
                            this.edtLVV.Value = FSetParamter.fVModeLRef;
                            this.edtLVV.DisplayFormat = "N4";
                        }	
                        break;
                    // For the 60 V range the LV maximum is set before the mode branch. Both modes
                    // share 99.9999, which here equals the Ref percentage cap.
                    case 2:
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "VOLT:RANG 60");
                        this.edtHVV.DisplayFormat = "N4";
                        this.edtHVV.MaxValue = 99.9999;
                        this.edtLVV.MaxValue = 99.9999;
                        if(this.rdbVModeHL.Checked)
                        {
                            // Four decimals: a stored 123456 is divided by 10000 and shows as
                            // 12.3456.
                            this.edtHVV.Value = FSetParamter.fVModeHV / 10000d;
                            this.edtLVV.Value = FSetParamter.fVModeLV / 10000d;
                            this.edtLVV.DisplayFormat = "N4";
                        }
                        else
                        {
                            this.edtHVV.Value = FSetParamter.fVModeHRef / 10000d;
                            this.edtLVV.Value = FSetParamter.fVModeLRef;
                            this.edtLVV.DisplayFormat = "N4";
                        }
                        break;
                    // For the 300 V range the divisor is 1000 with three decimals, so a stored
                    // 123456 shows as 123.456 and the HL maximum is 999.999.
                    case 3:
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "VOLT:RANG 300");
                        this.edtHVV.DisplayFormat = "N3";
                        this.edtHVV.MaxValue = 999.999;
                        if(this.rdbVModeHL.Checked)
                        {
                            this.edtLVV.MaxValue = 999.999;
                            this.edtHVV.Value = FSetParamter.fVModeHV / 1000d;
                            this.edtLVV.Value = FSetParamter.fVModeLV / 1000d;
                            this.edtLVV.DisplayFormat = "N3";
                        }
                        else
                        {
                            // In Ref mode the LV field is the unscaled percentage with its fixed
                            // 99.9999 cap.
                            this.edtLVV.MaxValue = 99.9999;
                            this.edtHVV.Value = FSetParamter.fVModeHRef / 1000d;
                            this.edtLVV.Value = FSetParamter.fVModeLRef;
                            this.edtLVV.DisplayFormat = "N4";
                        }	
                        break;
                }
                // Pause inside the lock after the range command and editor updates.
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The lock is released and the flag cleared even if the write throws.
                GlobalVariable.LockSession.Set();
                FbInitSet =false;
            }
		}

        //--------------------------------------------------
        //SettingEnabled
        //--------------------------------------------------
        private void SetCompareEnabled(Boolean b)
        {
            // Applies the same enabled state to all eight comparison group boxes at once. The
            // range handlers instead toggle the enclosing panCompareConfig, which is a separate
            // control.
            this.grpCompareModeSet.Enabled = b;
            this.grpCompareAbs.Enabled = b;
            this.grpCompareVMode.Enabled = b;
            this.grpCompareRMode.Enabled = b;
            this.grpCompareHV.Enabled = b;
            this.grpCompareLV.Enabled = b;
            this.grpCompareHR.Enabled = b;
            this.grpCompareLR.Enabled = b;
        }

        //--------------------------------------------------
		//比較功能開啟
        //--------------------------------------------------
		private void rdbCompareOn_Click(object sender, EventArgs e)
		{
            // Skip when the radio was changed in code, for example by the range handlers forcing
            // comparison off.
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Turns the instrument's limit comparison on; the off handler below sends 0.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:STAT 1");
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}
        //--------------------------------------------------
		//比較功能關閉
        //--------------------------------------------------
		private void rdbCompareOff_Click(object sender, EventArgs e)
		{
            // The range handlers check this radio in code while FbInitSet is true. If this handler
            // runs then, it returns here without writing.
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Turns the instrument's limit comparison off.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:STAT 0");
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}
        //--------------------------------------------------
		//選擇警報方式
        //--------------------------------------------------
		private void cbxAlarmSet_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Skip index changes made in code.
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Index 0, 1 and 2 map to All, Display and Beeper. Any other index sends nothing
                // but still pauses while holding the lock.
                switch(this.cbxAlarmSet.SelectedIndex)
                {
                    case 0:
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:ALAR All");
                        break;
                    case 1:
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:ALAR Display");
                        break;
                    case 2:
                        IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:ALAR Beeper");
                        break;
                }
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}
        //--------------------------------------------------
		//判定方式選擇
        //--------------------------------------------------
		private void rdbCompareModeSetAuto_Click(object sender, EventArgs e)
		{
            // Skip clicks raised while controls are being set in code.
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Selects AUTO limit judging; the manual handler below sends MANU.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:MODE AUTO");
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Counterpart of the auto handler, selecting manual limit judging with the same lock and
		/// pause pattern.
		/// </summary>
		private void rdbCompareModeSetManu_Click(object sender, EventArgs e)
		{
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:MODE MANU");
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}
        //--------------------------------------------------
		//絕對判定設定
        //--------------------------------------------------
		private void rdbCompareAbsSetOn_Click(object sender, EventArgs e)
		{
            // Skip clicks raised while controls are being set in code.
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Written in the long command form, unlike the abbreviated CALC:LIM prefix used by
                // the other handlers.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALCulate:LIMit:ABS 1");
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Counterpart of the handler above, sending 0 to turn absolute judging off.
		/// </summary>
		private void rdbCompareAbsSetOff_Click(object sender, EventArgs e)
		{
            if(FbInitSet != false)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALCulate:LIMit:ABS 0");
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}
        //--------------------------------------------------
		//Voltage Value Mode設定
        //--------------------------------------------------
		private void rdbVModeHL_Click(object sender, EventArgs e)
		{
            // Skip when the radio was changed in code.
            if(FbInitSet != false)
                return;
            // Held while captions and editors change, so editor events do not trigger
            // command-sending handlers.
            FbInitSet = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The mode command is sent first. The captions then come from FlanguageList using
                // the keys "HV" and "LV".
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:VOLT:MODE HL");
                this.grpCompareHV.Text = this.FlanguageList["HV"];
                this.grpCompareLV.Text = this.FlanguageList["LV"];
                // In HL mode the low field is a voltage. The Ref handler changes this label to
                // "%".
                lblCompareLV.Text = "V";
                // Uses the same scaling per voltage range as the voltage range handler's HL
                // branch. On index 0 (auto) the editors are left as they are, though the mode
                // command has already been sent.
                switch(this.cbxVRange.SelectedIndex)
                {
                    case 1:
                        this.edtHVV.DisplayFormat = "N5";
                        this.edtHVV.MaxValue = 9.99999;
                        this.edtLVV.MaxValue = 9.99999;
                        // Six-digit scaling: a stored 123456 shows as 1.23456.
                        this.edtHVV.Value   = FSetParamter.fVModeHV / 100000d;
                        this.edtLVV.Value = FSetParamter.fVModeLV / 100000d;
                        this.edtLVV.DisplayFormat = "N5";
                        break;
                    case 2:
                        this.edtHVV.DisplayFormat = "N4";
                        this.edtHVV.MaxValue = 99.9999;
                        this.edtLVV.MaxValue = 99.9999;
                        this.edtHVV.Value = FSetParamter.fVModeHV / 10000d;
                        this.edtLVV.Value = FSetParamter.fVModeLV / 10000d;
                        this.edtLVV.DisplayFormat = "N4";
                        break;
                    case 3:
                        this.edtHVV.DisplayFormat = "N3";
                        this.edtHVV.MaxValue = 999.999;
                        this.edtLVV.MaxValue = 999.999;
                        this.edtHVV.Value = FSetParamter.fVModeHV / 1000d;
                        this.edtLVV.Value = FSetParamter.fVModeLV / 1000d;
                        this.edtLVV.DisplayFormat = "N3";
                        break;
                }
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
                FbInitSet =false;
            }
		}

		private void rdbVModeRef_Click(object sender, EventArgs e)
		{
            // Skip when the radio was changed in code.
            if(FbInitSet != false)
                return;
            // Held while captions and editors change, and cleared in finally.
            FbInitSet = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // After switching to Ref mode, the captions use the "Ref" and "%" keys and the low
                // field's unit becomes a percentage.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:VOLT:MODE REF");
                this.grpCompareHV.Text = this.FlanguageList["Ref"];
                this.grpCompareLV.Text = this.FlanguageList["%"];
                lblCompareLV.Text = "%";
                // The HV editor shows the reference voltage scaled by range, while the LV editor
                // shows the stored percentage unscaled, capped at 99.9999 with four decimals.
                switch(this.cbxVRange.SelectedIndex)
                {
                    case 1:
                        this.edtHVV.DisplayFormat = "N5";
                        this.edtHVV.MaxValue = 9.99999;
                        // For example, a stored reference of 123456 shows as 1.23456 on the 6 V
                        // range.
                        this.edtHVV.Value = FSetParamter.fVModeHRef / 100000d;
                        this.edtLVV.MaxValue = 99.9999;
                        this.edtLVV.Value = FSetParamter.fVModeLRef;
                        this.edtLVV.DisplayFormat = "N4";
                        break;
                    case 2:
                        this.edtHVV.DisplayFormat = "N4";
                        this.edtHVV.MaxValue = 99.9999;
                        this.edtLVV.MaxValue = 99.9999;
                        this.edtHVV.Value = FSetParamter.fVModeHRef / 10000d;
                        this.edtLVV.Value = FSetParamter.fVModeLRef;
                        this.edtLVV.DisplayFormat = "N4";
                        break;
                    case 3:
                        this.edtHVV.DisplayFormat = "N3";
                        this.edtHVV.MaxValue = 999.999;
                        this.edtLVV.MaxValue = 99.9999;
                        // On the 300 V range the same 123456 shows as 123.456.
                        this.edtHVV.Value = FSetParamter.fVModeHRef / 1000d;
                        this.edtLVV.Value = FSetParamter.fVModeLRef;
                        this.edtLVV.DisplayFormat = "N4";
                        break;
                }
                // Pause inside the lock before release.
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
                FbInitSet =false;
            }
		}
        //--------------------------------------------------
		//Resistance Value Mode設定
        //--------------------------------------------------
		private void rdbRModeHL_Click(object sender, EventArgs e)
		{
            // Skip when the radio was changed in code.
            if(FbInitSet != false)
                return;
            // Held while the resistance editors are rewritten, and cleared in finally.
            FbInitSet = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The mode is sent before the editors are updated. If the write throws, the
                // captions and values are left unchanged.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:RES:MODE HL");
                this.grpCompareHR.Text = this.FlanguageList["HR"];
                this.grpCompareLR.Text = this.FlanguageList["LR"];
                // Indexes 1–3 are milliohm ranges and 4–7 are ohm ranges. Both editors get the
                // range's unit label and the divisor that matches its decimals. Index 0 (auto)
                // leaves the editors untouched.
                switch(this.cbxRRange.SelectedIndex)
                {
                    case 1:
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.DisplayFormat = "N4";
                        this.edtHRR.MaxValue = 9.9999;
                        this.edtLRR.MaxValue = 9.9999;
                        // For example, a stored 12345 shows as 1.2345 on this range.
                        this.edtHRR.Value = FSetParamter.fRModeHR / 10000d;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 10000d;
                        this.lblCompareLR.Text = "mΩ";
                        this.edtLRR.DisplayFormat = "N4";
                        this.lblCompareHR.Text = "mΩ";
                        break;
                    case 2:
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.DisplayFormat = "N3";
                        this.edtHRR.MaxValue = 99.999;
                        this.edtLRR.MaxValue = 99.999;
                        this.edtHRR.Value = FSetParamter.fRModeHR /1000d;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 1000d;
                        this.edtLRR.DisplayFormat = "N3";
                        this.lblCompareLR.Text = "mΩ";
                        break;
                    case 3:
                        this.edtHRR.DisplayFormat = "N2";
                        this.edtHRR.MaxValue = 999.99;
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.Value = FSetParamter.fRModeHR / 100d;
                        this.edtLRR.MaxValue = 999.99;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 100d;
                        this.edtLRR.DisplayFormat = "N2";
                        this.lblCompareLR.Text = "mΩ";
                        break;
                    case 4:
                        this.edtHRR.DisplayFormat = "N4";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 9.9999;
                        this.edtHRR.Value = FSetParamter.fRModeHR / 10000d;
                        this.edtLRR.MaxValue = 9.9999;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 10000d;
                        this.edtLRR.DisplayFormat = "N4";
                        this.lblCompareLR.Text = "Ω";
                        break;
                    case 5:
                        this.edtHRR.DisplayFormat = "N3";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 99.999;
                        this.edtHRR.Value = FSetParamter.fRModeHR / 1000d;
                        this.edtLRR.MaxValue = 99.999;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 1000d;
                        this.edtLRR.DisplayFormat = "N3";
                        this.lblCompareLR.Text = "Ω";
                        break;
                    case 6:
                        this.edtHRR.DisplayFormat = "N2";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 999.99;
                        this.edtHRR.Value = FSetParamter.fRModeHR / 100d;
                        this.edtLRR.MaxValue = 999.99;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 100d;
                        this.edtLRR.DisplayFormat = "N2";
                        this.lblCompareLR.Text = "Ω";
                        break;
                    case 7:
                        this.edtHRR.DisplayFormat = "N1";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 9999.9;
                        // One decimal: a stored 12345 shows as 1234.5, within the 9999.9 maximum.
                        this.edtHRR.Value = FSetParamter.fRModeHR / 10d;
                        this.edtLRR.MaxValue = 9999.9;
                        this.edtLRR.Value = FSetParamter.fRModeLR / 10d;
                        this.edtLRR.DisplayFormat = "N1";
                        this.lblCompareLR.Text = "Ω";
                        break;
                }
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
                FbInitSet =false;
            }
		}

		private void rdbRModeRef_Click(object sender, EventArgs e)
		{
            // Skip when the radio was changed in code.
            if(FbInitSet != false)
                return;
            // Held while the resistance editors are rewritten, and cleared in finally.
            FbInitSet = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // In Ref mode the low caption and unit become a percentage, set once here for
                // every range.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "CALC:LIM:RES:MODE REF");
                this.grpCompareHR.Text = this.FlanguageList["Ref"];
                this.grpCompareLR.Text = this.FlanguageList["%"];
                this.lblCompareLR.Text = "%";
                // Only the HR editor follows the range's divisor and unit. The LR editor is the
                // unscaled percentage with the fixed 99.9999 cap and four decimals in every case.
                switch(this.cbxRRange.SelectedIndex)
                {
                    case 1:
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.DisplayFormat = "N4";
                        this.edtHRR.MaxValue = 9.9999;
                        this.edtLRR.MaxValue = 99.9999;
                        // For example, a stored reference of 12345 shows as 1.2345 mΩ.
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 10000d;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        this.lblCompareHR.Text = "mΩ";
                        break;
                    case 2:
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.DisplayFormat = "N3";
                        this.edtHRR.MaxValue = 99.999;
                        this.edtLRR.MaxValue = 99.9999;
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 1000d;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        break;
                    case 3:
                        this.edtHRR.DisplayFormat = "N2";
                        this.edtHRR.MaxValue = 999.99;
                        this.lblCompareHR.Text = "mΩ";
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 100d;
                        this.edtLRR.MaxValue = 99.9999;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        break;
                    case 4:
                        this.edtHRR.DisplayFormat = "N4";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 9.9999;
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 10000d;
                        this.edtLRR.MaxValue = 99.9999;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        break;
                    case 5:
                        this.edtHRR.DisplayFormat = "N3";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 99.999;
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 1000d;
                        this.edtLRR.MaxValue = 99.9999;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        break;
                    case 6:
                        this.edtHRR.DisplayFormat = "N2";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 999.99;
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 100d;
                        this.edtLRR.MaxValue = 99.9999;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        break;
                    case 7:
                        this.edtHRR.DisplayFormat = "N1";
                        this.lblCompareHR.Text = "Ω";
                        this.edtHRR.MaxValue = 9999.9;
                        // On the largest range the same 12345 shows as 1234.5 Ω.
                        this.edtHRR.Value = FSetParamter.fRModeHRef / 10d;
                        this.edtLRR.MaxValue = 99.9999;
                        this.edtLRR.Value = FSetParamter.fRModeLRef;
                        this.edtLRR.DisplayFormat = "N4";
                        break;
                }
                // Pause inside the lock, after the mode command and editor updates.
                System.Threading.Thread.Sleep(50);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Released and cleared in finally, so neither the lock nor the flag is left set
                // after a failed write.
                GlobalVariable.LockSession.Set();
                FbInitSet =false;
            }
        }

    }
} 
