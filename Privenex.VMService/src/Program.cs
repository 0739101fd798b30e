/*
 * Entry point: creates a Sistema and hands control to its Monitorear method.
 */
using Privenex.VMService;

namespace Privenex.VMService
{
    class Program
    {
        static void Main(string[] args)
        {
            Sistema sistema = new Sistema();
            sistema.Monitorear();
        }
    }
}
