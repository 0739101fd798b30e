using System.ServiceProcess;

namespace Privenex.Despachos.ServicioActualizadorRensatix
{
    static class Program
    {
        /// <summary>
        /// ServicioActualizador's constructor sets up logging and starts the timer.
        /// </summary>
        static void Main()
        {
            ServiceBase[] servicesToRun = new ServiceBase[]
            {
                new ServicioActualizador()
            };
            ServiceBase.Run(servicesToRun);
        }
    }
}
