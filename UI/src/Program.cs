using System;
using System.Windows.Forms;
using Core;

namespace UI
{
    static class Program
    {
        /// <summary>
        /// The first word picks the port: none or "offline" the simulation, "serial" or "parallel".
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            MainView view = new MainView();
            IControlPort port;
            switch (args.Length > 0 ? args[0] : "offline") {
                case "serial": port = new SerialControlPort(); break;
                case "parallel": port = new ParallelControlPort(); break;
                default: port = new OfflineControlPort(); break;
            }
            // The constructor joins view and port and sends Reset.
            new Presenter(view, port);
            Application.Run(view);
        }
    }
}
