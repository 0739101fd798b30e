/*
 * Prints a file through the shell Print verb of its associated application, then closes and
 * finally kills that application's process.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public class PrintUtil
    {
        public static void VerbPrintPDF(string PathFactura)
        {
            var milliseconds = 0;
            int pID;
            using (var pProcess = new Process())
            {
                pProcess.StartInfo.FileName = PathFactura;
                pProcess.StartInfo.Verb = "Print";
                // Start returns false when no new process is started; nothing is then waited for
                // or killed.
                if (!pProcess.Start())
                    return;
                // The id is kept so the process can still be found and killed after the Process
                // object is disposed.
                pID = pProcess.Id;
                // Espera a que se genere el archivo impreso
                Thread.Sleep(3000);
                pProcess.CloseMainWindow();
                while (!pProcess.HasExited)
                {
                    Thread.Sleep(1000);
                    milliseconds++;

                    pProcess.CloseMainWindow();
                    break;
                }
            }
            Process.GetProcesses().FirstOrDefault(x => x.Id == pID)?.Kill(); //limpia los procesos
        }
    }
}
