/*
 * Each Harness opens the plug-in's form as the host does and tears it down again. The static
 * constructor puts two environment variables in place before any instance exists, so every meter
 * command afterwards sees the temporary readings file and log. The instance constructor resets the
 * meter at address 1 to Defaults, then empties the log, so Sent shows only what the plug-in sends
 * after that. Get, Call and Click reach the form's private members by name through reflection.
 * Pump and WaitFor run the message loop, because the form only updates while messages are pumped.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PV5100;
using Xunit;

namespace PV5100.Tests
{
    /// <summary>
    /// Opens the plug-in's form as the host does, against the meter stand-in put back to its
    /// defaults, and reaches the form's private controls and methods by name.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        /// <summary>
        /// One temporary folder is made per process, from a fresh Guid, and all harnesses share it,
        /// so every Harness in a run reads and writes the same two files.
        /// </summary>
        public static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pv5100-tests-" + Guid.NewGuid().ToString("N"))).FullName;
        public static readonly string Readings = Path.Combine(Folder, "readings.txt");
        public static readonly string Log = Path.Combine(Folder, "meter.log");

        /// <summary>
        /// These commands are written again each time a Harness is built, so settings one test
        /// writes never reach the next. Each write must return 1.
        /// </summary>
        static readonly string[] Defaults =
        {
            "FUNC RV", "SAMP:RATE SLOW", "VOLT:RANG 6", "RES:RANG 3", "CALC:LIM:STAT 0", "CALC:LIM:MODE AUTO",
            "CALCulate:LIMit:ABS 0", "CALC:LIM:VOLT:MODE HL", "CALC:LIM:RES:MODE HL", "CALC:LIM:VOLT:UPP 0",
            "CALC:LIM:VOLT:LOW 0", "CALC:LIM:VOLT:REF 0", "CALC:LIM:VOLT:PERC 0", "CALC:LIM:RES:UPP 0",
            "CALC:LIM:RES:LOW 0", "CALC:LIM:RES:REF 0", "CALC:LIM:RES:PERC 0", "CALC:SCAL:STAT 0",
            "CALC:SCAL:VOLT:GAIN 1", "CALC:SCAL:VOLT:OFFS 0", "CALC:SCAL:RES:GAIN 1", "CALC:SCAL:RES:OFFS 0",
            "CALC:AVER:STAT 0", "CALC:AVER 1", "TRIG:SOUR IMM", "TRIG:DEL:STAT 0", "TRIG:DEL 0", "CALC:STAT:STAT 1",
            "SYST:LFR 50", "CALC:LIM:ALAR All", "SYST:ERR SYNC", "SYST:EOM:MODE HOLD", "SYST:EOM:PULS 0", "CALC:STAT:CLEA"
        };

        public readonly PV5100 Plugin = new PV5100();
        public readonly PV5100Form Form;

        static Harness()
        {
            Environment.SetEnvironmentVariable("PV5100_SIM_READINGS", Readings);
            Environment.SetEnvironmentVariable("PV5100_SIM_LOG", Log);
        }

        /// <summary>
        /// The readings text gets a trailing newline. The Defaults always go to address 1, whatever
        /// address is passed, and only the form is opened at address.
        /// </summary>
        public Harness(string readings = "0.0123456,1.234567", int address = 1)
        {
            File.WriteAllText(Readings, readings + "\n");
            foreach (string command in Defaults)
                Assert.Equal(1, IteVirtualLayerClass.IteDC_WriteCmd(1, command));
            // The log is deleted after the reset, so the reset's own commands never show up in
            // Sent.
            File.Delete(Log);
            Form = (PV5100Form)Plugin.Initialize(address, true);
            Plugin.UpdateUILanguage("English");
            Form.Show();
            // Pumping here lets the shown form handle its load and paint messages before a test
            // touches it.
            Pump(100);
        }

        public T Get<T>(string field)
        {
            // GetField gives null for a wrong name, so GetValue then throws a
            // NullReferenceException. A wrong type argument gives an InvalidCastException.
            return (T)typeof(PV5100Form).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(PV5100Form).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public void Click(string button)
        {
            object control = typeof(PV5100Form).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            // Any control that is not a ToolStripItem is cast to RadioButton, so other kinds of
            // control throw.
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((RadioButton)control).PerformClick();
            Pump(20);
        }

        public void GoOnline()
        {
            Click("btnOnLine");
            Assert.True(Get<ToolStripItem>("btnOffLine").Enabled, "went online");
        }

        /// <summary>The stand-in's reply to a query, as the plug-in reads it.</summary>
        public static string Query(string command)
        {
            // The reply is decoded with Encoding.Default and its trailing NULs are cut off. A
            // query must return 1.
            byte[] reply = new byte[4096];
            Assert.Equal(1, IteVirtualLayerClass.IteDC_ReadCmd(1, command, reply));
            return Encoding.Default.GetString(reply).TrimEnd('\0');
        }

        public static string[] Sent()
        {
            // Each log line loses its text up to and including its first space. A line with no
            // space is kept whole, because IndexOf gives -1 and -1 + 1 is 0. With no log at all,
            // the result is empty.
            return File.Exists(Log) ? File.ReadAllLines(Log).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray() : new string[0];
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // With do-while there is at least one DoEvents pass, even for ms of 0 or less.
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>Pumps the form's messages until the condition holds, for at most 10 s.</summary>
        public static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            // The condition is checked before any pumping, so one that already holds returns at
            // once. The test fails once 10 s have passed.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Pump(20);
            }
        }

        public void Dispose()
        {
            // The form is clicked offline only if it is online, so an offline form sends nothing
            // on the way out.
            if (Get<ToolStripItem>("btnOffLine").Enabled)
                Click("btnOffLine");
            Form.Close();
            Form.Dispose();
            Pump(20);
        }
    }
}
