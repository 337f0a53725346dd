using System;
using System.Windows.Forms;
using FenlaNex.Library;

namespace FenvaTix
{
    static class Program
    {
        /// <summary>
        /// The access code that the user entered in SnForm; empty until then.
        /// </summary>
        public static string AccessCode = "";

        /// <summary>
        /// The chosen device's S.M.A.R.T. figures, filled in place by SQF.GetSmartAttribute.
        /// </summary>
        public static ATA_SMART_ATTR_TABLE AtaSmartAttrTable;

        /// <summary>
        /// The chosen device's endurance in percent: 100 - average * 100 / max.
        /// </summary>
        public static double dEnduranceCheck;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
