using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using FendeNex.Properties;

namespace FendeNex
{
    static class Program
    {
        /// <summary>
        /// The main entry point: the UI culture comes from the Language setting.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
