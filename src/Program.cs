/*
 * Entry point: enables visual styles, creates the main form, stores it in PublicVar.Frm_main and
 * runs the message loop on it.
 */
using System;
using System.Windows.Forms;

namespace InteractiveAnsweringSystem
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must be called before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            PublicVar.Frm_main = new MainForm();
            Application.Run(PublicVar.Frm_main);
        }
    }
}
