using System;
using System.Threading;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Tests
{
    /// <summary>
    /// Un solo hilo de interfaz para todas las pruebas de formularios: bajo Mono las continuaciones async de WinForms
    /// vuelven al primer hilo de interfaz del proceso, así que las pruebas no pueden abrir uno cada una.
    /// </summary>
    public static class HiloUi
    {
        private static Form host;

        /// <summary>Un formulario oculto del hilo de interfaz, para Invoke/BeginInvoke.</summary>
        public static Form Host
        {
            get
            {
                lock (typeof(HiloUi))
                {
                    if (host == null)
                    {
                        var creado = new ManualResetEventSlim();
                        Form principal = null;
                        var ui = new Thread(() => { principal = new Form(); principal.HandleCreated += (s, e) => creado.Set(); Application.Run(principal); }) { IsBackground = true };
                        ui.SetApartmentState(ApartmentState.STA);
                        ui.Start();
                        creado.Wait(60000);
                        host = principal;
                        // The test host's exit would abort a thread still in the message loop, which under Mono can crash
                        // or hang the process: the loop ends first.
                        AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (ui.IsAlive) principal.BeginInvoke(new Action(Application.ExitThread)); ui.Join(10000); };
                    }
                    return host;
                }
            }
        }
    }
}
