using System;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA
{
    public class DatosCarpeta
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string CodigoAduana { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoVendedor { get; set; }
        public string CuitImportador { get; set; }
        public string CuitDespachante { get; set; }
        public string VuestraReferencia { get; set; }
        public string DescripcionMercaderiaCaratula { get; set; }
        public DateTime? FechaArriboAprox { get; set; }
        public string CodigoTipoOperacion { get; set; }
        public List<ReferenciaCaratula> Referencias { get; set; }

        public class ReferenciaCaratula
        {
            public string Nombre { get; set; }
            public string Valor { get; set; }
        }
    }
}
