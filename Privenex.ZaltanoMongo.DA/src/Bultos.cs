using System;

namespace Privenex.ZaltanoMongo.DA
{
    public class Bultos
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string MarcaBultos { get; set; }
        public string NumeroBultos { get; set; }
        public string Via { get; set; }
        public string CuitTransporteBultos { get; set; }
        public string NombreTransporte { get; set; }
        public string Bandera { get; set; }
        public string CodigoBultos { get; set; }
        public string TipoBultos { get; set; }
        public decimal? PesoBultos { get; set; }
        public int CantidadBultosADespachar { get; set; }
        public int CantidadDisponibleBultos { get; set; }
        public DateTime? VencimientoEmbarque { get; set; }
        public bool? NoEnviarBultos { get; set; }
    }
}
