using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class MensajeArmadoItems
    {
        public string CaratulaId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public bool EsError { get; set; }
        public string Mensaje { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal? CantidadEstadistica { get; set; }
        public decimal? KgNeto { get; set; }
        public int? Orden { get; set; }
        public DateTime Fecha { get; set; }
    }
}
