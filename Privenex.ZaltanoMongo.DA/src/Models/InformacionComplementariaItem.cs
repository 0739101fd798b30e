using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class InformacionComplementariaItem
    {
        public string CaratulaId { get; set; }
        public string Carpeta { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public int NroItem { get; set; }
        public string Codigo { get; set; }
        public string Valor { get; set; }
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
