/*
 * Each fact builds a Harness in a using block and drives the form through the harness. It checks
 * the form's private controls, and it checks the commands the plug-in sent as the log shows them.
 * Meter settings and readings are set up first through IteVirtualLayerClass and the readings file.
 * Then the test goes online and waits, by pumping messages, for the reading thread's effects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AxiPlotLibrary;
using AxisAnalogLibrary;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Xunit;

namespace PV5100.Tests
{
    /// <summary>Opening the form, going online, live readings, host data, going offline.</summary>
    public class OpenAndReadTests
    {
        [Fact]
        public void InitializeGivesTheFormBuiltAndOffline()
        {
            using (Harness h = new Harness())
            {
                Assert.True(h.Get<ToolStripItem>("btnOnLine").Enabled);
                Assert.False(h.Get<ToolStripItem>("btnOffLine").Enabled);
                Assert.False(h.Get<Panel>("panControlPanel").Enabled);
                DataGridView stats = h.Get<DataGridView>("grdStatisties");
                Assert.Equal(2, stats.Rows.Count);
                // The statistics grid starts with two rows, and their first cells read "0V" and
                // "0mΩ".
                Assert.Equal("0V", stats.Rows[0].Cells[0].Value);
                Assert.Equal("0mΩ", stats.Rows[1].Cells[0].Value);
                Assert.NotNull(h.Get<ZedGraphControl>("zedScopeVolt").GraphPane.CurveList["Volt"]);
                Assert.NotNull(h.Get<ZedGraphControl>("zedScopeRes").GraphPane.CurveList["Res"]);
            }
        }

        [Fact]
        public void UpdateUILanguageTakesTheCaptionsFromTheFile()
        {
            using (Harness h = new Harness())
            {
                // Captions are looked up in Config/Language.xml under the program's folder. The
                // Language element whose Name is English is found first, and the Label with the
                // given Name supplies its Title.
                XElement english = XDocument.Load(Path.Combine(Application.StartupPath, "Config", "Language.xml"))
                    .Descendants("Language").Single(l => (string)l.Attribute("Name") == "English");
                Func<string, string> title = key => (string)english.Elements("Label").Single(l => (string)l.Attribute("Name") == key).Attribute("Title");
                ToolStripItem online = h.Get<ToolStripItem>("btnOnLine");
                GroupBox compare = h.Get<GroupBox>("grpCompareCompare");
                // Both captions are blanked to "-" first, so the asserts below prove that
                // UpdateUILanguage wrote them.
                online.Text = compare.Text = "-";

                h.Plugin.UpdateUILanguage("English");
                Assert.Equal(title("OnLine"), online.Text);
                Assert.Equal(title("Compare"), compare.Text);

                online.Text = "kept";
                // A language that is not in the file leaves the captions as they were.
                h.Plugin.UpdateUILanguage("Klingon");
                Assert.Equal("kept", online.Text);
            }
        }

        [Fact]
        public void OnLineReadsEverySettingAndStartsReading()
        {
            using (Harness h = new Harness())
            {
                // Each of these differs from Defaults. No voltage range is written here, so the
                // default "VOLT:RANG 6" is the one behind the cbxVRange index of 1 asserted below.
                foreach (string command in new[] { "FUNC VOLT", "SAMP:RATE FAST", "RES:RANG 0.03", "CALC:LIM:STAT 1", "CALC:LIM:VOLT:MODE REF",
                    "CALC:LIM:VOLT:REF 123456", "CALC:SCAL:STAT 1", "CALC:SCAL:VOLT:GAIN 2.5", "CALC:AVER 7", "TRIG:SOUR EXT",
                    "SYST:LFR 60", "CALC:LIM:ALAR Beeper", "SYST:EOM:MODE PLUS", "SYST:ERR ASYN" })
                    IteVirtualLayerClass.IteDC_WriteCmd(1, command);
                IteVirtualLayerClass.IteDC_WriteCmd(1, "*TRG");
                // The log is emptied after the setup writes, so Sent starts with what going online
                // sends, which begins with "*CLS" and then "*IDN?".
                File.Delete(Harness.Log);

                h.GoOnline();

                Assert.Equal(new[] { "*CLS", "*IDN?" }, Harness.Sent().Take(2));
                Assert.True(h.Get<Panel>("panControlPanel").Enabled);
                Assert.False(h.Get<ToolStripItem>("btnOnLine").Enabled);
                Assert.True(h.Get<RadioButton>("rdbDisplaySelectV").Checked);
                Assert.Equal(2, h.Get<ComboBox>("cbxMSpeed").SelectedIndex);
                Assert.Equal(1, h.Get<ComboBox>("cbxVRange").SelectedIndex);
                Assert.Equal(2, h.Get<ComboBox>("cbxRRange").SelectedIndex);
                Assert.True(h.Get<RadioButton>("rdbCompareOn").Checked);
                Assert.True(h.Get<RadioButton>("rdbVModeRef").Checked);
                // "CALC:LIM:VOLT:REF 123456" is shown as 1.23456 in edtHVV, which is checked to 5
                // decimals.
                Assert.Equal(1.23456, h.Get<DevComponents.Editors.DoubleInput>("edtHVV").Value, 5);
                Assert.True(h.Get<RadioButton>("rdbMxBOn").Checked);
                Assert.Equal(2.5, h.Get<DevComponents.Editors.DoubleInput>("edtMValueV").Value);
                Assert.Equal(7, h.Get<DevComponents.Editors.IntegerInput>("edtOtherSteupCount").Value);
                Assert.True(h.Get<RadioButton>("rdbTrigSourceExt").Checked);
                Assert.True(h.Get<RadioButton>("rdbSystemConfig60HZ").Checked);
                Assert.Equal(2, h.Get<ComboBox>("cbxAlarmSet").SelectedIndex);
                Assert.True(h.Get<RadioButton>("rdbPulse").Checked);
                Assert.True(h.Get<RadioButton>("rdbAsync").Checked);
                Assert.Equal(1, h.Get<DataGridView>("grdExcel").Rows.Count);
                // Seeing "FETC?" in the log shows that the reading thread has started.
                Harness.WaitFor(() => Harness.Sent().Contains("FETC?"), "the reading thread");
            }
        }

        [Fact]
        public void OnLineWithNoMeterAtTheAddressStaysOffline()
        {
            // The harness resets the meter at address 1 only, and the form here is opened at
            // address 7.
            using (Harness h = new Harness(address: 7))
            {
                h.Click("btnOnLine");
                Assert.True(h.Get<ToolStripItem>("btnOnLine").Enabled);
                Assert.False(h.Get<Panel>("panControlPanel").Enabled);
                // Going online fails before any settings are read, so no "FUNC?" is sent.
                Assert.DoesNotContain("FUNC?", Harness.Sent());
            }
        }

        [Fact]
        public void LiveReadingsReachTheDisplaysThePlotAndTheWarnings()
        {
            // A reading line is "resistance,voltage". The plot's channel 0 receives the second
            // field, 1.234567, and channel 1 the first, 0.0123456.
            using (Harness h = new Harness("0.0123456,1.234567"))
            {
                IteVirtualLayerClass.IteDC_WriteCmd(1, "RES:RANG 0.03");
                IteVirtualLayerClass.IteDC_WriteCmd(1, "CALC:LIM:STAT 1");
                IteVirtualLayerClass.IteDC_WriteCmd(1, "CALC:LIM:VOLT:UPP 100000");
                IteVirtualLayerClass.IteDC_WriteCmd(1, "CALC:LIM:RES:UPP 20000");
                IteVirtualLayerClass.IteDC_WriteCmd(1, "CALC:LIM:RES:LOW 15000");
                AxiSevenSegmentAnalogX volt = h.Get<AxiSevenSegmentAnalogX>("edtMeasureV");
                AxiSevenSegmentAnalogX res = h.Get<AxiSevenSegmentAnalogX>("edtMeasureR");

                h.GoOnline();
                // Both conditions are waited on together, because the reading thread updates the
                // displays and the warnings at its own pace.
                Harness.WaitFor(() => volt.Value == 1.234567 && h.Get<Label>("lblResWarn").Text == "Resistance LO", "a reading");

                Assert.Equal(5, volt.Precision);
                Assert.Equal("V", h.Get<Label>("lblVoltageUnits").Text);
                // With range 0.03, resistance 0.0123456 is shown as 12.3456 in mΩ with 3 decimals.
                // Voltage shows 5 decimals in V.
                Assert.Equal(12.3456, res.Value, 9);
                Assert.Equal(3, res.Precision);
                Assert.Equal("mΩ", h.Get<Label>("lblResistanceUnits").Text);
                // The warnings follow from the limit commands above: the voltage is above its
                // upper limit, and the resistance is below its lower limit of 15000.
                Assert.Equal("Voltage HI", h.Get<Label>("lblVoltWarn").Text);
                GraphPane plot = h.Get<AxiPlotX>("pltDrawValue").GraphPane;
                Assert.NotEqual(0, plot.CurveList[0].Points.Count);
                Assert.Equal(1.234567, plot.CurveList[0].Points[0].Y);
                Assert.Equal(0.0123456, plot.CurveList[1].Points[0].Y);
            }
        }

        [Fact]
        public void GetDataGivesTheLastReading()
        {
            // With readings "0.5,2.75", GetData gives a boxed double of 2.75 for Voltage and 0.5
            // for Resistance. Equals compares the boxed values.
            using (Harness h = new Harness("0.5,2.75"))
            {
                h.GoOnline();
                object voltage = null, resistance = null;
                Harness.WaitFor(() =>
                {
                    h.Plugin.GetData("Voltage", ref voltage);
                    h.Plugin.GetData("Resistance", ref resistance);
                    return 2.75.Equals(voltage) && 0.5.Equals(resistance);
                }, "the host data");
            }
        }

        [Fact]
        public void OffLineStopsReadingAndHandsTheMeterBack()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                Harness.WaitFor(() => Harness.Sent().Contains("FETC?"), "a reading");
                h.Click("btnOffLine");
                // The FETC? count is taken right after going offline. An unchanged count after 300
                // ms of pumping shows that the reading thread has stopped.
                int fetched = Harness.Sent().Count(c => c == "FETC?");
                Harness.Pump(300);

                Assert.Equal(fetched, Harness.Sent().Count(c => c == "FETC?"));
                // Going offline ends with "SYST:Loc", while DisposePlug ends with "SYST:LOC"
                // below. Assert.Equal compares case by case, so each path is pinned to its own
                // casing.
                Assert.Equal("SYST:Loc", Harness.Sent().Last());
                Assert.True(h.Get<ToolStripItem>("btnOnLine").Enabled);
                Assert.False(h.Get<Panel>("panControlPanel").Enabled);
            }
        }

        [Fact]
        public void DisposePlugHandsTheMeterBackAndClosingOfflineSendsNothing()
        {
            using (Harness h = new Harness())
            {
                // Closing while offline sends nothing, and the log is still empty from the
                // constructor.
                h.Form.Close();
                Assert.Empty(Harness.Sent());
            }
            using (Harness h = new Harness())
            {
                h.GoOnline();
                h.Plugin.DisposePlug();
                // The count is taken after DisposePlug. An unchanged count 300 ms later shows
                // nothing more was sent.
                int sent = Harness.Sent().Length;
                Harness.Pump(300);

                Assert.Equal("SYST:LOC", Harness.Sent().Last());
                Assert.Equal(sent, Harness.Sent().Length);
            }
        }

        [Fact]
        public void ALostMeterShowsTheErrorAndGoesOffline()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                Harness.WaitFor(() => Harness.Sent().Contains("FETC?"), "a reading");
                bool shown = false;
                // This is a Windows Forms timer, so its Tick runs on the UI thread, also inside a
                // modal dialog's own message loop. That lets it close the error dialog, which
                // would otherwise block while WaitFor pumps. Any modal form other than the
                // plug-in's own form counts as shown.
                Timer closer = new Timer { Interval = 50 };
                closer.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != h.Form && f.Modal).ToList())
                    {
                        shown = true;
                        dialog.Close();
                    }
                };
                closer.Start();
                // Deleting the readings file makes the next reads fail while the form is online.
                File.Delete(Harness.Readings);

                Harness.WaitFor(() => h.Get<ToolStripItem>("btnOnLine").Enabled, "going offline");
                closer.Stop();
                Assert.True(shown, "the communication error was shown");
                Assert.False(h.Get<Panel>("panControlPanel").Enabled);

                // After the failure, a fresh readings file and a second GoOnline must give
                // readings again. A voltage of 2.0 from "1,2" proves it.
                File.WriteAllText(Harness.Readings, "1,2\n");
                h.GoOnline();
                object voltage = null;
                Harness.WaitFor(() => { h.Plugin.GetData("Voltage", ref voltage); return 2.0.Equals(voltage); }, "reading again");
            }
        }
    }
}
