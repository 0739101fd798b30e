using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class MapeoEstadoMercaderiaCargaMasiva
    {
        public int NroClientePrivenex { get; set; }
        public string Valor { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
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
