using System;
using System.Windows.Forms;

namespace VeldeTro
{
    static class Program
    {

        /// <summary>
        /// Compile-time constant, so any branch on it is fixed at build time.
        /// </summary>
        public const bool ShowFullInfo = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // SmartForm closes itself in Load when no device or attribute data is found, which
            // ends the application.
            Application.Run(new SmartForm());
        }
    }
}
