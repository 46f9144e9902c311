/*
 * Starts the application with the BIN-to-HEX converter as its main window, after enabling visual
 * styles.
 */
using System;
using System.Windows.Forms;

namespace FenveVo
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
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Bin2Hex());
        }
    }

}
