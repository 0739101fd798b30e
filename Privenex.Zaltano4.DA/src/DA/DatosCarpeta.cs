/*
 * Carries a folder's identification and header data, with a list of name/value references held in
 * the nested ReferenciaCaratula type.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.DA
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
        public string VuestraReferencia { get; set; }
        public string DescripcionMercaderiaCaratula { get; set; }
        public DateTime? FechaArriboAprox { get; set; }
        public string CodigoTipoOperacion { get; set; }
        /// <summary>
        /// The list is not initialized, so it stays null until one is assigned.
        /// </summary>
        public List<ReferenciaCaratula> Referencias { get; set; }

        public class ReferenciaCaratula
        {
            public string Nombre { get; set; }
            public string Valor { get; set; }
        }
    }
}
