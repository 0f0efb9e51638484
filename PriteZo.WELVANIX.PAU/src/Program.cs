/*
 * Runs the prerequisites analyzer form on an STA thread until that form closes.
 */
using System;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.PAU
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must come before any window is created, or this call throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrerequisitesAnalyzer());
        }
    }
}
