/*
 * Drives the plugin's settings panels through the test harness and checks both the commands the
 * meter received, read back with Harness.Query, and the state of the controls afterwards. Most
 * tests first go online. The tests cover function, speed and range, compare limits, mx+b scaling,
 * trigger, statistics and averaging, and system settings. They also cover triggered readings
 * filling the record, statistics and wave views, clearing, CSV export, page commands sent on tab
 * changes, and the plot's right-click menu. Readings come from the Harness constructor string or
 * the file at Harness.Readings, as a resistance field followed by a voltage field.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxiPlotLibrary;
using AxisAnalogLibrary;
using DevComponents.Editors;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Xunit;

namespace PV5100.Tests
{
    /// <summary>The settings panels, trigger, statistics, records, export, meter pages and plot menu, online.</summary>
    public class SettingsTests
    {
        [Fact]
        public void BasicConfigSetsFunctionSpeedAndRanges()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                h.Click("rdbDisplaySelectR");
                Assert.Equal("RESISTANCE", Harness.Query("FUNC?"));
                Assert.False(h.Get<AxiSevenSegmentAnalogX>("edtMeasureV").Visible);
                Assert.True(h.Get<AxiSevenSegmentAnalogX>("edtMeasureR").Visible);

                h.Get<ComboBox>("cbxMSpeed").SelectedIndex = 3;
                Assert.Equal("EXFAST", Harness.Query("SAMP:RATE?"));

                // Index 0 is auto range, so it switches meter auto ranging on and disables the
                // compare panel; a fixed range below enables the panel again.
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 0;
                Assert.Equal("ON", Harness.Query("AUT:VOLT?"));
                Assert.False(h.Get<Panel>("panCompareConfig").Enabled);

                // Voltage index 3 maps to the 300 range and resistance index 5 to the 30 range.
                // The high resistance limit box then takes three decimals, up to 99.999, in Ω.
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 3;
                h.Get<ComboBox>("cbxRRange").SelectedIndex = 5;
                Assert.Equal("300", Harness.Query("VOLT:RANG?"));
                Assert.Equal("30", Harness.Query("RES:RANG?"));
                Assert.Equal("OFF", Harness.Query("AUT:RES?"));
                Assert.True(h.Get<Panel>("panCompareConfig").Enabled);
                Assert.Equal("N3", h.Get<DoubleInput>("edtHRR").DisplayFormat);
                Assert.Equal(99.999, h.Get<DoubleInput>("edtHRR").MaxValue);
                Assert.Equal("Ω", h.Get<Label>("lblCompareHR").Text);
            }
        }

        [Fact]
        public void CompareConfigSendsModesAndLimits()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                // Each setting is sent as its control changes. The high voltage limit 1.23456 goes
                // out as 123456 and the low 0.5 as 50000. Once the voltage mode is Reference, the
                // low box is a percentage and 5 is sent as 5.
                h.Click("rdbCompareOn");
                h.Click("rdbCompareModeSetManu");
                h.Click("rdbCompareAbsSetOn");
                h.Get<DoubleInput>("edtHVV").Value = 1.23456;
                h.Get<DoubleInput>("edtLVV").Value = 0.5;
                h.Click("rdbVModeRef");
                h.Get<DoubleInput>("edtLVV").Value = 5;
                h.Click("rdbRModeRef");

                Assert.Equal("ON", Harness.Query("CALC:LIM:STAT?"));
                Assert.Equal("MANU", Harness.Query("CALC:LIM:MODE?"));
                Assert.Equal("ON", Harness.Query("CALCulate:LIMit:ABS?"));
                Assert.Equal("123456", Harness.Query("CALC:LIM:VOLT:UPP?"));
                Assert.Equal("50000", Harness.Query("CALC:LIM:VOLT:LOW?"));
                Assert.Equal("REF", Harness.Query("CALC:LIM:VOLT:MODE?"));
                Assert.Equal("5", Harness.Query("CALC:LIM:VOLT:PERC?"));
                Assert.Equal("REF", Harness.Query("CALC:LIM:RES:MODE?"));
                Assert.Equal("Reference", h.Get<GroupBox>("grpCompareHV").Text);
                Assert.Equal("%", h.Get<Label>("lblCompareLV").Text);
                Assert.Equal("%", h.Get<Label>("lblCompareLR").Text);

                // Back in high/low mode, the typed high limit keeps its five decimals and the low
                // unit label returns to V.
                h.Click("rdbVModeHL");
                Assert.Equal("HL", Harness.Query("CALC:LIM:VOLT:MODE?"));
                Assert.Equal(1.23456, h.Get<DoubleInput>("edtHVV").Value, 5);
                Assert.Equal("V", h.Get<Label>("lblCompareLV").Text);

                // A mode handler that throws (no captions for a language the file lacks) still
                // lowers its guard, so a later range change reaches the meter.
                h.Plugin.UpdateUILanguage("Klingon");
                Assert.Throws<System.NullReferenceException>(() => h.Click("rdbVModeRef"));
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 3;
                Assert.Equal("300", Harness.Query("VOLT:RANG?"));
            }
        }

        [Fact]
        public void MxBSendsGainAndOffsetAndSwitchesTheDisplays()
        {
            // The constructor string is the reading the meter returns: 0.0123456 Ω followed by
            // 1.234567 V.
            using (Harness h = new Harness("0.0123456,1.234567"))
            {
                h.GoOnline();
                h.Get<DoubleInput>("edtMValueV").Value = 2;
                h.Get<DoubleInput>("edtBValueV").Value = -0.5;
                h.Get<DoubleInput>("edtMValueR").Value = 3;
                h.Get<DoubleInput>("edtBValueR").Value = 0.001;
                // Gains and offsets are typed before scaling is switched on, and the meter then
                // reports all four values.
                h.Click("rdbMxBOn");

                Assert.Equal("ON", Harness.Query("CALC:SCAL:STAT?"));
                Assert.Equal("2", Harness.Query("CALC:SCAL:VOLT:GAIN?"));
                Assert.Equal("-0.5", Harness.Query("CALC:SCAL:VOLT:OFFS?"));
                Assert.Equal("3", Harness.Query("CALC:SCAL:RES:GAIN?"));
                Assert.Equal("0.001", Harness.Query("CALC:SCAL:RES:OFFS?"));
                Label resUnits = h.Get<Label>("lblResistanceUnits");
                // On the 3 ohm range the A-way shows ohm; the B-way shows this reading in milliohm.
                Harness.WaitFor(() => resUnits.Text == "mΩ" && h.Get<AxiSevenSegmentAnalogX>("edtMeasureV").Value == 1.969134, "a B-way reading");
                // With gain 2 and offset −0.5 the voltage is 2 × 1.234567 − 0.5 = 1.969134 V. With
                // gain 3 and offset 0.001 the resistance is 3 × 0.0123456 + 0.001 = 0.0380368 Ω,
                // shown as 38.0368 mΩ with two decimals.
                Assert.Equal(38.0368, h.Get<AxiSevenSegmentAnalogX>("edtMeasureR").Value, 9);
                Assert.Equal(2, h.Get<AxiSevenSegmentAnalogX>("edtMeasureR").Precision);

                // Switching scaling off brings back the A-way display, so the unit label returns
                // to Ω.
                h.Click("rdbMxBOff");
                Harness.WaitFor(() => resUnits.Text == "Ω", "an A-way reading");
            }
        }

        [Fact]
        public void OtherSetupSendsStatisticsTriggerAndAveraging()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                // Each option is checked by querying the meter afterwards. The second half flips
                // each switch back and checks that the off, immediate and auto-source commands are
                // sent as well.
                h.Click("rdbStatisticsOff");
                h.Click("rdbTrigSourceExt");
                h.Click("rdbOtherSetupTrigDelayOn");
                h.Get<DoubleInput>("edtTrigDelay").Value = 0.25;
                h.Click("rdbAverageOn");
                h.Get<IntegerInput>("edtOtherSteupCount").Value = 8;

                Assert.Equal("OFF", Harness.Query("CALC:STAT:STAT?"));
                Assert.Equal("EXTERNAL", Harness.Query("TRIG:SOUR?"));
                Assert.Equal("ON", Harness.Query("TRIG:DEL:STAT?"));
                Assert.Equal("0.25", Harness.Query("TRIG:DEL?"));
                Assert.Equal("ON", Harness.Query("CALC:AVER:STAT?"));
                Assert.Equal("8", Harness.Query("CALC:AVER?"));

                h.Click("rdbStatisticsOn");
                h.Click("rdbTrigSourceAuto");
                h.Click("rdbOtherSetupTrigDelayOff");
                h.Click("rdbAverageOff");
                Assert.Equal("ON", Harness.Query("CALC:STAT:STAT?"));
                Assert.Equal("IMMEDIATE", Harness.Query("TRIG:SOUR?"));
                Assert.Equal("OFF", Harness.Query("TRIG:DEL:STAT?"));
                Assert.Equal("OFF", Harness.Query("CALC:AVER:STAT?"));
            }
        }

        [Fact]
        public void SystemConfigSendsFrequencyAlarmErrorOutputAndEndOfMeasure()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                // The pulse time box is enabled once pulse mode is chosen for end of measure, and
                // choosing hold disables it again.
                h.Click("rdbSystemConfig60HZ");
                h.Get<ComboBox>("cbxAlarmSet").SelectedIndex = 1;
                h.Click("rdbAsync");
                h.Click("rdbPulse");
                Assert.True(h.Get<DoubleInput>("edtPulseTime").Enabled);
                h.Get<DoubleInput>("edtPulseTime").Value = 0.5;

                Assert.Equal("60", Harness.Query("SYST:LFR?"));
                Assert.Equal("DISPLAY", Harness.Query("CALC:LIM:ALAR?"));
                Assert.Equal("ASYNCHRONOUS", Harness.Query("SYST:ERR?"));
                Assert.Equal("PULSE", Harness.Query("SYST:EOM:MODE?"));
                Assert.Equal("0.5", Harness.Query("SYST:EOM:PULS?"));

                h.Click("rdbSystemConfig50HZ");
                h.Click("rdbSync");
                h.Click("rdbHold");
                Assert.Equal("50", Harness.Query("SYST:LFR?"));
                Assert.Equal("SYNCHRONOUS", Harness.Query("SYST:ERR?"));
                Assert.Equal("HOLD", Harness.Query("SYST:EOM:MODE?"));
                Assert.False(h.Get<DoubleInput>("edtPulseTime").Enabled);
            }
        }

        [Fact]
        public void TrigFillsStatisticsRecordsAndWaves()
        {
            using (Harness h = new Harness("2,1.5"))
            {
                h.GoOnline();
                // The first trigger reads the constructor reply, 2 Ω and 1.5 V. Rewriting the
                // readings file makes the second trigger read 1 Ω and 2.5 V, so two record rows
                // result.
                h.Click("btnTrig");
                File.WriteAllText(Harness.Readings, "1,2.5\n");
                h.Click("btnTrig");

                DataGridView records = h.Get<DataGridView>("grdExcel");
                Assert.Equal(2, records.Rows.Count);
                Assert.Equal(new object[] { "0002", "2.50000V", "1.0000Ω", "PASS" },
                    new[] { records.Rows[1].Cells[0].Value, records.Rows[1].Cells[1].Value, records.Rows[1].Cells[2].Value, records.Rows[1].Cells[3].Value });
                // The voltage row comes from the odd fields of the reply, the resistance row from the even ones.
                DataGridViewRow volt = h.Get<DataGridView>("grdStatisties").Rows[0], res = h.Get<DataGridView>("grdStatisties").Rows[1];
                // Voltages 1.5 and 2.5 give a mean of 2.00000V, the maximum 2.5 at record 0002,
                // the minimum 1.5 at 0001 and a count of 2/2. Resistances 2 and 1 give a mean of
                // 1.5, the maximum at 0001 and the minimum at 0002, and 0.7071 is the sample
                // standard deviation of 2 and 1.
                Assert.Equal(new object[] { "2.00000V", "500.00mV", "2.50000V", "0002", "1.50000V", "0001", "2/2" },
                    new[] { volt.Cells[0].Value, volt.Cells[1].Value, volt.Cells[5].Value, volt.Cells[6].Value, volt.Cells[7].Value, volt.Cells[8].Value, volt.Cells[9].Value });
                Assert.Equal(new object[] { "1.5000Ω", "0.7071Ω", "2.0000Ω", "0001", "1.0000Ω", "0002" },
                    new[] { res.Cells[0].Value, res.Cells[2].Value, res.Cells[5].Value, res.Cells[6].Value, res.Cells[7].Value, res.Cells[8].Value });
                Assert.Equal(320, h.Get<ZedGraphControl>("zedScopeVolt").GraphPane.CurveList["Volt"].Points.Count);
                Assert.Equal(320, h.Get<ZedGraphControl>("zedScopeRes").GraphPane.CurveList["Res"].Points.Count);
            }
        }

        [Fact]
        public void ClearEmptiesTheMeterAndTheGrids()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                h.Click("btnTrig");
                // Clear is enabled on main tab 1 and disabled on tab 0, as the tab test shows, so
                // that tab is selected before clicking it.
                h.Get<TabControl>("tabMain").SelectedIndex = 1;
                h.Click("btnClear");

                Assert.Equal("0", Harness.Query("MEM:COUN?"));
                Assert.Empty(h.Get<DataGridView>("grdExcel").Rows.Cast<DataGridViewRow>());
                DataGridView stats = h.Get<DataGridView>("grdStatisties");
                // Clearing zeroes the meter memory count and empties the record grid, but the two
                // statistics rows stay, reset to zero values.
                Assert.Equal(2, stats.Rows.Count);
                Assert.Equal("0V", stats.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void ExportWritesTheGridWithItsHeaderAndTheListSeparator()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                h.Click("btnTrig");
                // With the default reply, one trigger records 1.23457 V and 12.346 mΩ. The export
                // writes a header and that row, joined with the separator held in FsCSV.
                string file = Path.Combine(Harness.Folder, "records.csv");
                h.Call("ExportCSV", h.Get<DataGridView>("grdExcel"), file);

                string separator = h.Get<char>("FsCSV").ToString();
                string[] lines = File.ReadAllLines(file, System.Text.Encoding.Default);
                Assert.Equal(2, lines.Length);
                Assert.Equal(string.Join(separator, "No.", "Voltage", "Resistance", "Pass", "Date Time"), lines[0]);
                // The empty last field makes StartsWith require a separator after the pass column
                // without pinning the date-time value that follows it.
                Assert.StartsWith(string.Join(separator, "0001", "1.23457V", "12.346mΩ", "PASS", ""), lines[1]);
            }
        }

        [Fact]
        public void TheMeterPageFollowsTheTabs()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                TabControl main = h.Get<TabControl>("tabMain"), statistics = h.Get<TabControl>("tabMainStatisties");
                // Each tab change sends one page command. Main tab 1 gives DISP:STAT:STAT,
                // statistics tabs 1 and 3 give EXC and WAVE, and main tab 0 gives DISP:METER, in
                // that order and with no other DISP: commands.
                main.SelectedIndex = 1;
                Assert.True(h.Get<ToolStripItem>("btnClear").Enabled);
                Assert.True(h.Get<ToolStripItem>("btnExport").Enabled);
                statistics.SelectedIndex = 1;
                statistics.SelectedIndex = 3;
                main.SelectedIndex = 0;
                Assert.False(h.Get<ToolStripItem>("btnClear").Enabled);
                Assert.False(h.Get<ToolStripItem>("btnExport").Enabled);

                string[] pages = Harness.Sent().Where(c => c.StartsWith("DISP:")).ToArray();
                Assert.Equal(new[] { "DISP:STAT:STAT", "DISP:STAT:EXC", "DISP:STAT:WAVE", "DISP:METER" }, pages);
            }
        }

        [Fact]
        public void TheRightButtonShowsThePlotMenuWhoseItemsActOnThePlot()
        {
            using (Harness h = new Harness())
            {
                AxiPlotX plot = h.Get<AxiPlotX>("pltDrawValue");
                // Two points with different values give the Y axis a nonzero span for the zoom
                // checks.
                plot.get_Channel(0).AddYElapsedTime(1);
                plot.get_Channel(0).AddYElapsedTime(3);
                // OnMouseDown is protected, so it is invoked by reflection to deliver a right
                // click at (40, 50). The harness is pumped before checking that the voltage menu
                // is visible.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(plot, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 40, 50, 0) });
                ContextMenuStrip menu = h.Get<ContextMenuStrip>("popVoltageMenu");
                Harness.Pump(50);
                Assert.True(menu.Visible);
                menu.Close();

                Scale y = plot.GraphPane.YAxis.Scale;
                double span = y.Max - y.Min;
                // Zoom in halves the Y span and each zoom out doubles it, so the span goes from
                // half to once to twice the start. Resume returns to the span before any zoom.
                h.Get<ToolStripMenuItem>("popZoomIn").PerformClick();
                Assert.Equal(span / 2, y.Max - y.Min, 6);
                h.Get<ToolStripMenuItem>("popZoomOut").PerformClick();
                h.Get<ToolStripMenuItem>("popZoomOut").PerformClick();
                Assert.Equal(span * 2, y.Max - y.Min, 6);
                h.Get<ToolStripMenuItem>("popResume").PerformClick();
                Assert.Equal(span, y.Max - y.Min, 6);
                // Partial zoom is a checked menu item, and checking it turns on both horizontal
                // and vertical zoom on the plot.
                h.Get<ToolStripMenuItem>("popPartialZoom").PerformClick();
                Assert.True(h.Get<ToolStripMenuItem>("popPartialZoom").Checked);
                Assert.True(plot.IsEnableHZoom && plot.IsEnableVZoom);
            }
        }
    }
}
