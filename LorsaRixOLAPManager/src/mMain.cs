/*
 * Starts the program, turns on visual styles and runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    public sealed class mMain
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
