using System.ServiceProcess;

namespace Privenex.Despachos.ServicioActualizadorRensatix
{
    static class Program
    {
        /// <summary>
        /// Service1's constructor sets up logging and starts the timer.
        /// </summary>
        static void Main()
        {
            ServiceBase[] servicesToRun = new ServiceBase[]
            {
                new Service1()
            };
            ServiceBase.Run(servicesToRun);
        }
    }
}
