/*
 * Checks the display rules behind the meter jobs against a live plugin through the test harness.
 * It covers the unit and decimal count the A-way and B-way displays pick for a reading, the
 * judgement caption each warn state selects, and how compare limits typed in display units go to
 * the meter as whole counts. It also checks where the B-way text formatters switch bands. Each
 * test builds its own Harness in a using block, so no state carries from one test to the next.
 */
using System.Windows.Forms;
using AxisAnalogLibrary;
using DevComponents.Editors;
using Xunit;

namespace PV5100.Tests
{
    /// <summary>The rules the jobs rest on: display bands, judgement labels, limit scaling.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Writes the reading into the plugin's shared measure-data object, then invokes the chosen
        /// display method by name. The asserts that follow see the seven-segment values and unit
        /// labels from that one display pass.
        /// </summary>
        static void Show(Harness h, double r, double v, bool aWay)
        {
            CMeasureData data = h.Get<CMeasureData>("FMeterData");
            data.R = r;
            data.V = v;
            h.Call(aWay ? "DisplayAWayMeterValue" : "DisplayBWayMeterValue");
        }

        [Fact]
        public void AWayAndBWayPickUnitAndPrecisionAtTheBandEdges()
        {
            using (Harness h = new Harness())
            {
                AxiSevenSegmentAnalogX volt = h.Get<AxiSevenSegmentAnalogX>("edtMeasureV"), res = h.Get<AxiSevenSegmentAnalogX>("edtMeasureR");
                Label voltUnits = h.Get<Label>("lblVoltageUnits"), resUnits = h.Get<Label>("lblResistanceUnits");
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 1;
                h.Get<ComboBox>("cbxRRange").SelectedIndex = 3;

                // With fixed ranges selected, 0.5 V shows as 500.0 mV with two decimals and 0.25 Ω
                // as 250.0 mΩ. A reading of 1 V crosses into the volt band with five decimals.
                Show(h, 0.25, 0.5, true);
                Assert.Equal(new object[] { 500.0, 2, "mV", 250.0, 2, "mΩ" }, new object[] { volt.Value, volt.Precision, voltUnits.Text, res.Value, res.Precision, resUnits.Text });
                Show(h, 0.25, 1, true);
                Assert.Equal(new object[] { 1.0, 5, "V" }, new object[] { volt.Value, volt.Precision, voltUnits.Text });
                // In auto range the meter's ranges decide.
                IteVirtualLayerClass.IteDC_WriteCmd(1, "RES:RANG 0.003");
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 0;
                h.Get<ComboBox>("cbxRRange").SelectedIndex = 0;
                Show(h, 0.25, 2.5, true);
                Assert.Equal(new object[] { 5, "V", 4, "mΩ" }, new object[] { volt.Precision, voltUnits.Text, res.Precision, resUnits.Text });

                // The B-way edges belong to the lower band: 0.003 Ω keeps four decimals and 6 V
                // keeps five. Just past them, 0.0031 Ω drops to three and 6.5 V to four, and
                // 3000.5 moves both displays to kilo units.
                Show(h, 0.003, 6, false);
                Assert.Equal(new object[] { 5, "V", 4, "mΩ" }, new object[] { volt.Precision, voltUnits.Text, res.Precision, resUnits.Text });
                Show(h, 0.0031, 6.5, false);
                Assert.Equal(new object[] { 4, "V", 3, "mΩ" }, new object[] { volt.Precision, voltUnits.Text, res.Precision, resUnits.Text });
                Show(h, 3000.5, 1000.5, false);
                Assert.Equal(new object[] { 5, "KV", 4, "KΩ" }, new object[] { volt.Precision, voltUnits.Text, res.Precision, resUnits.Text });
            }
        }

        [Fact]
        public void TheWarnStatesPickTheJudgementLabels()
        {
            using (Harness h = new Harness())
            {
                CMeasureData data = h.Get<CMeasureData>("FMeterData");
                string[] volt = { "Voltage HI", "Voltage LO", "Voltage IN", "Voltage --" };
                string[] res = { "Resistance HI", "Resistance LO", "Resistance IN", "Resistance --" };
                // Resistance gets 5 − state, so one loop pairs each voltage state with a different
                // resistance state. Both labels still see all four captions, with states 1 to 4
                // reading HI, LO, IN and --.
                for (int state = 1; state <= 4; state++)
                {
                    data.VoltageWarnState = state;
                    data.ResistanceWarnState = 5 - state;
                    h.Call("updateMeterValue");
                    Assert.Equal(volt[state - 1], h.Get<Label>("lblVoltWarn").Text);
                    Assert.Equal(res[4 - state], h.Get<Label>("lblResWarn").Text);
                }
            }
        }

        [Fact]
        public void LimitsAreSentInCountsOfTheRange()
        {
            using (Harness h = new Harness())
            {
                h.GoOnline();
                ComboBox range = h.Get<ComboBox>("cbxRRange");
                DoubleInput high = h.Get<DoubleInput>("edtHRR"), low = h.Get<DoubleInput>("edtLRR");

                // At range index 1 the limit boxes are in mΩ and values go out multiplied by
                // 10000, so 1.2345 sends 12345 and 0.5 sends 5000.
                range.SelectedIndex = 1;
                high.Value = 1.2345;
                low.Value = 0.5;
                Assert.Equal("12345", Harness.Query("CALC:LIM:RES:UPP?"));
                Assert.Equal("5000", Harness.Query("CALC:LIM:RES:LOW?"));
                Assert.Equal("mΩ", h.Get<Label>("lblCompareHR").Text);

                // Moving to index 7 rescales the value already typed, turning 1.2345 into 1234.5.
                // This range multiplies by 10, so 2000.5 goes out as 20005.
                range.SelectedIndex = 7;
                Assert.Equal(1234.5, high.Value, 6);
                high.Value = 2000.5;
                Assert.Equal("20005", Harness.Query("CALC:LIM:RES:UPP?"));

                // In reference mode the high box holds the reference, sent in counts: 1.5 Ω at
                // index 4 gives 15000, and 12.5 at index 2 gives 12500. The low box is a
                // percentage, sent as typed.
                h.Click("rdbRModeRef");
                range.SelectedIndex = 4;
                high.Value = 1.5;
                low.Value = 2.5;
                Assert.Equal("15000", Harness.Query("CALC:LIM:RES:REF?"));
                Assert.Equal("2.5", Harness.Query("CALC:LIM:RES:PERC?"));
                Assert.Equal("Ω", h.Get<Label>("lblCompareHR").Text);
                range.SelectedIndex = 2;
                high.Value = 12.5;
                Assert.Equal("12500", Harness.Query("CALC:LIM:RES:REF?"));
            }
        }

        [Fact]
        public void TheStringBandsMeetAtTheirEdges()
        {
            using (Harness h = new Harness())
            {
                // Each formatter is called by name with a value on or just past a band edge, and
                // the upper edges stay in the lower band (1 V gives 1000.00mV, 6 V keeps five
                // decimals). 1e10 V shows the overflow text, and larger values show dashes.
                System.Func<double, object> volt = f => h.Call("GetVoltageStringFromBWay", f);
                System.Func<double, object> res = f => h.Call("GetResistanceStringFromBWay", f);
                Assert.Equal(new object[] { "1000.00mV", "1.00010V", "6.00000V", "6.0001V", "300.000V", "1000.000V", "-OverFlow-", "------" },
                    new[] { volt(1), volt(1.0001), volt(6), volt(6.0001), volt(300), volt(1000), volt(1e10), volt(1.1e10) });
                Assert.Equal(new object[] { "3.0000mΩ", "3.100mΩ", "300.00mΩ", "0.3001Ω", "3000.0Ω", "3.0001KΩ", "10000.0KΩ", "", "------" },
                    new[] { res(0.003), res(0.0031), res(0.3), res(0.3001), res(3000), res(3000.1), res(1e7), res(2e7), res(1e10) });
            }
        }
    }
}
