/*
 * Starts the Windows Forms application and runs Form1 as its main window until that form closes.
 */
using System;
using System.Windows.Forms;

namespace HID_PnP_Demo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
