/*
 * Transfer shape for one dispatch. It holds identity and party fields, nested lists of
 * complementary info, documents, invoices and items, and flat header values such as currencies,
 * amounts, customs offices and dates.
 */
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.WebApi
{
    public class DespachoWebApi
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public string IEXT { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreImpoExpo { get; set; }
        /// <summary>
        /// EstadoValidacionID, every amount, PlazoDiasAutorizacion and FechaCierreVenta are
        /// nullable, so absent values stay null rather than becoming zero.
        /// </summary>
        public int? EstadoValidacionID { get; set; }

        public List<InformacionComplementariaWebApi> InformacionComplementaria { get; set; }
        public List<DocumentoWebApi> Documentos { get; set; }
        public List<DocumentoWebApi> Facturas { get; set; }
        public List<ItemWebApi> Items { get; set; }

        public string Subregimen { get; set; }
        public string TipoProcedimiento { get; set; }
        public string IvaImportador { get; set; }
        public string CompradorVendedor { get; set; }
        public string PaisDestino { get; set; }
        public string Aduana { get; set; }
        public string DivisaFOB { get; set; }
        /// <summary>
        /// Each amount is paired with a separate Divisa string, and nothing here ties the two
        /// together.
        /// </summary>
        public double? MontoFOB { get; set; }
        public string DivisaFlete { get; set; }
        public double? MontoFlete { get; set; }
        public string DivisaSeguro { get; set; }
        public double? MontoSeguro { get; set; }
        public string AduanaDestino { get; set; }
        public string MotivoDestinacionSuspensiva { get; set; }
        public int? PlazoDiasAutorizacion { get; set; }
        public string DepositoAlmacenamiento { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public string FacilidadPago { get; set; }
        public string CondicionVenta { get; set; }
        public string AutorizacionDestinacionSuspensiva { get; set; }

        public string Referencia { get; set; }


        /// <summary>
        /// Only InformacionComplementaria and Facturas are created empty. Documentos and Items stay
        /// null unless a caller assigns them.
        /// </summary>
        public DespachoWebApi()
        {
            InformacionComplementaria = new List<InformacionComplementariaWebApi>();
            Facturas = new List<DocumentoWebApi>();
        }
    }
}
