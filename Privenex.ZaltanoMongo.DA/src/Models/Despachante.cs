using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Despachante
    {
        public int NroClientePrivenex { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }
        #region CAMPOS DE ABM
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        #endregion
    }
}
