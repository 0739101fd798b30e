using System;
using System.Threading;
using System.Windows.Forms;

namespace Privenex.ProcesoEvritra
{
    static class Program
    {
        /// <summary>
        /// Una sola instancia: una segunda avisa a la primera (WM_MOSTRAME) que se muestre y termina.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool primeraInstancia;
            using (Mutex mutex = new Mutex(true, "Privenex.ProcesoEvritra", out primeraInstancia))
            {
                if (!primeraInstancia)
                {
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        MetodosNativos.PostMessage((IntPtr)MetodosNativos.HWND_BROADCAST, MetodosNativos.WM_MOSTRAME, IntPtr.Zero, IntPtr.Zero);
                    }
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormPrincipal());
            }
        }
    }
}
