using System.Diagnostics;

namespace Privenex.Util.LiveUpdate
{
    public static class Helper
    {
        /// <summary>
        /// Abre la direccion en el navegador del sistema.
        /// </summary>
        public static void executeIExplore(string url)
        {
            Process.Start(url);
        }
    }
}
