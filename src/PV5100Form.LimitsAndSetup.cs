using System;
using System.Windows.Forms;

namespace PV5100
{
	public partial class PV5100Form : Form
	{
		private delegate void UpdateCommnuicationError();
		private delegate void UpdateMeterValue();

		/// <summary>
		/// Sends the upper voltage limit when rdbVModeHL is checked, otherwise the upper reference,
		/// scaled by the selected voltage range. The value is also kept in FSetParamter.
		/// </summary>
		private void edtHVV_ValueChanged(object sender, EventArgs e)
		{
            // Code that fills the controls during setup fires this same event. While FbInitSet is
            // true the handler returns, so those loads are not written back to the instrument.
            // Every handler here that checks FbInitSet relies on this.
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                // LockSession keeps this write from overlapping other users of the instrument
                // session. The finally block always calls Set, even if the write throws, so the
                // session is not left blocked.
                GlobalVariable.LockSession.WaitOne();
                String sValue;
                if (rdbVModeHL.Checked)
                {
                    // Range indexes 0 and 1 share the ×100000 factor. For example, 1.5 with index
                    // 2 stores 15000. Any other index, such as -1 with no selection, leaves
                    // fVModeHV unchanged, so the previous value is sent again.
                    switch (cbxVRange.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            FSetParamter.fVModeHV = edtHVV.Value * 100000;
                            break;
                        case 2:
                            FSetParamter.fVModeHV = edtHVV.Value * 10000;
                            break;
                        case 3:
                            FSetParamter.fVModeHV = edtHVV.Value * 1000;
                            break;
                    }
                    sValue = FSetParamter.fVModeHV.ToString();
                    // ToString uses the current culture. Replacing FsDecimalPoint with "." keeps
                    // the command text in the dot form the instrument parses, so "1,5" becomes
                    // "1.5".
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:VOLT:UPP " + sValue);
                }
                else
                {
                    switch (cbxVRange.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            FSetParamter.fVModeHRef = edtHVV.Value * 100000;
                            break;
                        case 2:
                            FSetParamter.fVModeHRef = edtHVV.Value * 10000;
                            break;
                        case 3:
                            FSetParamter.fVModeHRef = edtHVV.Value * 1000;
                            break;
                    }
                    sValue = FSetParamter.fVModeHRef.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:VOLT:REF " + sValue);
                }
                // The sleep runs before Set. The next command from any thread therefore waits at
                // least 50 ms after this one.
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Sends the lower voltage limit when rdbVModeHL is checked. Otherwise it sends a
		/// percentage, with no range scaling.
		/// </summary>
		private void edtLVV_ValueChanged(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (rdbVModeHL.Checked)
                {
                    // Same factor table as the upper limit. Both limits must use the same scaling,
                    // or the two bounds would not be comparable.
                    switch (cbxVRange.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            FSetParamter.fVModeLV = edtLVV.Value * 100000;
                            break;
                        case 2:
                            FSetParamter.fVModeLV = edtLVV.Value * 10000;
                            break;
                        case 3:
                            FSetParamter.fVModeLV = edtLVV.Value * 1000;
                            break;
                    }
                    String sValue = FSetParamter.fVModeLV.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:VOLT:LOW " + sValue);
                }
                else
                {
                    // In reference mode the low field holds a percentage for CALC:LIM:VOLT:PERC,
                    // so it is stored and sent as entered.
                    FSetParamter.fVModeLRef = edtLVV.Value;
                    String sValue = FSetParamter.fVModeLRef.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:VOLT:PERC " + sValue);
                }
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Resistance counterpart of edtHVV_ValueChanged. It sends the upper limit or the
		/// reference, scaled by cbxRRange.
		/// </summary>
		private void edtHRR_ValueChanged(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue;
                if (rdbRModeHL.Checked)
                {
                    // Factors repeat in two groups: indexes 0, 1 and 4 use ×10000, 2 and 5 use
                    // ×1000, 3 and 6 use ×100, and 7 uses ×10. For example, 2.5 with index 5
                    // stores 2500. An index outside 0 to 7 leaves fRModeHR unchanged.
                    switch (cbxRRange.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            FSetParamter.fRModeHR = edtHRR.Value * 10000;
                            break;
                        case 2:
                            FSetParamter.fRModeHR = edtHRR.Value * 1000;
                            break;
                        case 3:
                            FSetParamter.fRModeHR = edtHRR.Value * 100;
                            break;
                        case 4:
                            FSetParamter.fRModeHR = edtHRR.Value * 10000;
                            break;
                        case 5:
                            FSetParamter.fRModeHR = edtHRR.Value * 1000;
                            break;
                        case 6:
                            FSetParamter.fRModeHR = edtHRR.Value * 100;
                            break;
                        case 7:
                            FSetParamter.fRModeHR = edtHRR.Value * 10;
                            break;
                    }
                    sValue = FSetParamter.fRModeHR.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:RES:UPP " + sValue);
                }
                else
                {
                    // This table must stay identical to the one above, so the reference scales the
                    // same way as the limits.
                    switch (cbxRRange.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            FSetParamter.fRModeHRef = edtHRR.Value * 10000;
                            break;
                        case 2:
                            FSetParamter.fRModeHRef = edtHRR.Value * 1000;
                            break;
                        case 3:
                            FSetParamter.fRModeHRef = edtHRR.Value * 100;
                            break;
                        case 4:
                            FSetParamter.fRModeHRef = edtHRR.Value * 10000;
                            break;
                        case 5:
                            FSetParamter.fRModeHRef = edtHRR.Value * 1000;
                            break;
                        case 6:
                            FSetParamter.fRModeHRef = edtHRR.Value * 100;
                            break;
                        case 7:
                            FSetParamter.fRModeHRef = edtHRR.Value * 10;
                            break;
                    }
                    sValue = FSetParamter.fRModeHRef.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:RES:REF " + sValue);
                }
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Lower resistance limit, or in reference mode an unscaled percentage for
		/// CALC:LIM:RES:PERC.
		/// </summary>
		private void edtLRR_ValueChanged(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (rdbRModeHL.Checked)
                {
                    // Same factor table as edtHRR_ValueChanged.
                    switch (cbxRRange.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            FSetParamter.fRModeLR = edtLRR.Value * 10000;
                            break;
                        case 2:
                            FSetParamter.fRModeLR = edtLRR.Value * 1000;
                            break;
                        case 3:
                            FSetParamter.fRModeLR = edtLRR.Value * 100;
                            break;
                        case 4:
                            FSetParamter.fRModeLR = edtLRR.Value * 10000;
                            break;
                        case 5:
                            FSetParamter.fRModeLR = edtLRR.Value * 1000;
                            break;
                        case 6:
                            FSetParamter.fRModeLR = edtLRR.Value * 100;
                            break;
                        case 7:
                            FSetParamter.fRModeLR = edtLRR.Value * 10;
                            break;
                    }
                    String sValue = FSetParamter.fRModeLR.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:RES:LOW " + sValue);
                }
                else
                {
                    // Stored and sent as entered, matching the voltage percentage path.
                    FSetParamter.fRModeLRef = edtLRR.Value;
                    String sValue = FSetParamter.fRModeLRef.ToString();
                    sValue = sValue.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:LIM:RES:PERC " + sValue);
                }
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Sends the voltage scaling gain as entered, with no range factor. Only the decimal point
		/// is normalised.
		/// </summary>
		private void edtMValueV_ValueChanged(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue = edtMValueV.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:SCAL:VOLT:GAIN " + sValue);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Voltage scaling offset, sent as entered.
		/// </summary>
		private void edtBValueV_ValueChanged(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue = edtBValueV.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:SCAL:VOLT:OFFS " + sValue);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Resistance scaling gain, sent as entered.
		/// </summary>
		private void edtMValueR_ValueChanged(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue = edtMValueR.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:SCAL:RES:GAIN " + sValue);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Resistance scaling offset, sent as entered.
		/// </summary>
		private void edtBValueR_ValueChanged(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue = edtBValueR.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:SCAL:RES:OFFS " + sValue);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// The On and Off buttons each send one fixed state command. Nothing is read back to
		/// confirm it.
		/// </summary>
		private void rdbAverageOn_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:AVER:STAT 1");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbAverageOff_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:AVER:STAT 0");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void edtOtherSteupCount_ValueChanged(object sender,EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The count is concatenated straight into the command, without the FsDecimalPoint
                // replacement the other numeric fields get.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:AVER " + edtOtherSteupCount.Value);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbTrigSourceAuto_Click(object sender,EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "TRIG:SOUR IMM");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbTrigSourceExt_Click(object sender,EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "TRIG:SOUR EXT");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Trigger delay value. Whether the delay is applied is set separately by
		/// rdbOtherSetupTrigDelayOn/Off.
		/// </summary>
		private void edtTrigDelay_ValueChanged(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue = edtTrigDelay.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "TRIG:DEL " + sValue);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbStatisticsOn_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:STAT:STAT 1");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbStatisticsOff_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:STAT:STAT 0");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Right-aligns the unit label 5 px from the panel edge, and places the reading 5 px to its
		/// left. For example, panel 400, label 40 and reading 200 give label Left 355 and reading
		/// Left 155.
		/// </summary>
		private void panDisplayValuePanel_Resize(object sender, EventArgs e)
		{
			lblResistanceUnits.Left  = panDisplayValuePanel.Width-5-lblResistanceUnits.Width;
			edtMeasureR.Left = panDisplayValuePanel.Width-5-lblResistanceUnits.Width-5-edtMeasureR.Width;
		}

		private void popResume_Click(object sender, EventArgs e)
		{
			pltDrawValue.get_ToolBar(0).DoButtonClickResume();
		}

		private void popZoomOut_Click(object sender, EventArgs e)
		{
			pltDrawValue.get_ToolBar(0).DoButtonClickZoomOut();
		}

		private void popZoomIn_Click(object sender, EventArgs e)
		{
			pltDrawValue.get_ToolBar(0).DoButtonClickZoomIn();
		}

		/// <summary>
		/// The menu check mark is toggled here, so it tracks each click on the toolbar's zoom-box
		/// button.
		/// </summary>
		private void popPartialZoom_Click(object sender, EventArgs e)
		{
			popPartialZoom.Checked = !popPartialZoom.Checked;
			pltDrawValue.get_ToolBar(0).DoButtonClickZoomBox();
		}

        private void pltDrawValue_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
        {
            // Only button code 2 opens the menu, shown at the event's x and y over the plot.
            if (e.button == 2)
            {
                popVoltageMenu.Show(pltDrawValue, e.x, e.y);
            }
        }

		private void rdbSystemConfig50HZ_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:LFR 50");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbSystemConfig60HZ_Click(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:LFR 60");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbOtherSetupTrigDelayOn_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "TRIG:DEL:STAT 1");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbOtherSetupTrigDelayOff_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "TRIG:DEL:STAT 0");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbMxBOn_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:SCAL:STAT 1");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbMxBOff_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CALC:SCAL:STAT 0");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbAsync_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:ERR ASYN");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		private void rdbSync_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:ERR SYNC");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}

		/// <summary>
		/// Hold mode has no pulse length, so the pulse-time controls are disabled after the command
		/// is sent.
		/// </summary>
		private void rdbHold_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:EOM:MODE HOLD");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
			// These lines run after the lock is released. During setup they are skipped by the
			// early return.
			edtPulseTime.Enabled = false;
			lblPulseTime.Enabled = false;
		}

		/// <summary>
		/// Pulse mode uses edtPulseTime, so its controls are re-enabled after the mode command.
		/// </summary>
		private void rdbPulse_Click(object sender, EventArgs e)
		{
			if( FbInitSet == true )
				return;
			// 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:EOM:MODE PLUS");
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
			edtPulseTime.Enabled = true;
			lblPulseTime.Enabled = true;
		}

		private void PV5100Form_FormClosing(object sender, FormClosingEventArgs e)
		{
            CloseForm();
        }

		/// <summary>
		/// There is no FbInitSet check, so a tab change during setup is also sent. Tabs 2 and 3
		/// both select the waveform display. Any other index sends nothing but still holds the lock
		/// for the 50 ms sleep.
		/// </summary>
		private void tabMainStatisties_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                GlobalVariable.LockSession.WaitOne();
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
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

		/// <summary>
		/// Pulse length used in pulse mode, sent with the decimal point normalised.
		/// </summary>
		private void edtPulseTime_ValueChanged(object sender, EventArgs e)
		{
            if (FbInitSet == true)
                return;
            // 設定過程不需要偵測
            try
            {
                GlobalVariable.LockSession.WaitOne();
                String sValue = edtPulseTime.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:EOM:PULS " + sValue);
                System.Threading.Thread.Sleep(50);	// 每次間隔 50ms
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
		}
	}

	/// <summary>
	/// Holds the last limit and reference values written to the instrument. H/L values are already
	/// multiplied by the range factor. The percentage fields hold the value as entered.
	/// </summary>
	public class CSetParamter
	{
		public double fVModeHV;
		public double fVModeLV;
		public double fVModeHRef;
		public double fVModeLRef;
		public double fRModeHR;
		public double fRModeLR;
		public double fRModeHRef;
		public double fRModeLRef;

		public CSetParamter()
		{
			// Starts every field at zero until a handler assigns it.
			fVModeHV = fVModeLV = fVModeHRef = fVModeLRef = 0;
			fRModeHR = fRModeLR = fRModeHRef = fRModeLRef = 0;
		}
	}

    /// <summary>
    /// Native entry points into IteVirtualLayer.dll. Strings are marshalled as ANSI. Callers pass
    /// the instrument address first.
    /// </summary>
    public static class IteVirtualLayerClass
    {
        [System.Runtime.InteropServices.DllImport(@"..\IteVirtualLayer.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int IteDC_WriteCmd(int address, string scmd);
        [System.Runtime.InteropServices.DllImport(@"..\IteVirtualLayer.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int IteDC_ReadCmd(int address, string scmd, byte[] reChar);
    }
}
