/*
 * Carries one row of a statistics report that ties a digitized dispatch to its transfer to
 * billing. Each Display attribute sets that column's label, so a property can be renamed without
 * changing what users see.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class DespachoDigitalizadoFacturado
    {
        /// <summary>
        /// FechaWsDok is not nullable, so a row without a digitization date shows DateTime.MinValue
        /// rather than a blank cell.
        /// </summary>
        [Display(Name = "Fecha Digitalizacion")]
        public DateTime FechaWsDok { get; set; }
        [Display(Name = "Nro. Despachante")]
        public int NroDespachantes { get; set; }
        [Display(Name = "Nombre Despachante")]
        public string NombreDespachante { get; set; }
        [Display(Name = "Nro. Impo/Expo")]
        public int NroImportadorExportador { get; set; }
        [Display(Name = "Cuit Impo/Expo")]
        public string CuitImpoExpo { get; set; }
        [Display(Name = "Nombre Impo/Expo")]
        public string NombreImpoExpo { get; set; }
        [Display(Name = "Nro. Despacho")]
        public string NumeroDespacho { get; set; }
        [Display(Name = "Unidad Negocio")]
        public string UnidadNegocio { get; set; }
        /// <summary>
        /// If unset, this number stays 0 and FechaTransferencia stays DateTime.MinValue.
        /// </summary>
        [Display(Name = "Nro. Exportacion A Facturacion")]
        public int NroExportacionAFacturacion { get; set; }
        [Display(Name = "Fecha Transferencia")]
        public DateTime FechaTransferencia { get; set; }
    }
}
