using System;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Lleva el interno de la caratula elegida en un listado.
    /// </summary>
    public class CaratulaSelderixEventArgs : EventArgs
    {
        public CaratulaSelderixEventArgs(string internoCaratula)
        {
            InternoCaratula = internoCaratula;
        }

        public string InternoCaratula { get; private set; }
    }
}
