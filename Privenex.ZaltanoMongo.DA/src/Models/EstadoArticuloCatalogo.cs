using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class EstadoArticuloCatalogo
    {
        public int NroClientePrivenex { get; set; }
        public string Nombre { get; set; }
        public int? CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime? CreadoEl { get; set; }
    }
}
