using System;
using System.Windows.Forms;

namespace Privenex.MOA.WebScraping.Apps
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmListMOA_CuitImportadores());
        }
    }
}
