// A short host that does the host program's part and no more: it loads the plug-in, prints what
// the plug-in offers, opens its form for one meter and prints the plug-in's data once a second.
// Arguments: [address, default 1] [language, default English].
using System;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            int address = args.Length > 0 ? int.Parse(args[0]) : 1;
            string language = args.Length > 1 ? args[1] : "English";
            PV5100.PV5100 plugin = new PV5100.PV5100();
            Console.WriteLine("{0} | {1} | {2} | {3}", plugin.PlugName, plugin.Description, plugin.Author, plugin.Version);
            foreach (CDataField field in plugin.GetDataNameList())
                Console.WriteLine("data: " + field.DataName);
            foreach (CActionField action in plugin.GetActionList())
                Console.WriteLine("action: " + action.ActionFunctionName);

            Form form = plugin.Initialize(address, true);
            if (form == null)
                return;
            plugin.UpdateUILanguage(language);
            Timer timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += delegate
            {
                foreach (CDataField field in plugin.GetDataNameList())
                {
                    object value = null;
                    plugin.GetData(field.DataName, ref value);
                    Console.WriteLine("{0} = {1}", field.DataName, value);
                }
            };
            timer.Start();
            Application.Run(form);
            timer.Stop();
            plugin.DisposePlug();
        }
    }
}
