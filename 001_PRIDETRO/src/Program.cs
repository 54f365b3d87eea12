/*
 * Starts the Windows Forms application with visual styles enabled and runs frm_buildXRDICO as the
 * main window.
 */
using System;
using System.Windows.Forms;

namespace PRIDETRO
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frm_buildXRDICO());
        }
    }
}
