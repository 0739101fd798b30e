/*
 * Flat set of despacho identifiers, state and dates, all settable and with no logic. Every date is
 * DateTime?, so a date that was not supplied stays null rather than becoming DateTime.MinValue.
 */
using System;

namespace Privenex.Despachos.Modelo.WebApi
{
    public class DespachoExternoAlritroWebApi
    {
        public string NroDespacho { get; set; }
        public string IdentificadorPropio { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public DateTime? FechaCumplido { get; set; }
        public string EstadoDeclaracion { get; set; }
        public string Destinacion { get; set; }
        public string NroReferenciaInterna { get; set; }
        /// <summary>
        /// FacturaComercial and FechaFacturacion are set independently; neither is required when
        /// the other is present.
        /// </summary>
        public string FacturaComercial { get; set; }
        public DateTime? FechaFacturacion { get; set; }
        public string Canal { get; set; }
        public string DescripcionCondicionVenta { get; set; }
        /// <summary>
        /// FechaEstado sits beside one timestamp for each state suffix below. The class neither
        /// derives it from them nor keeps them consistent.
        /// </summary>
        public DateTime? FechaEstado { get; set; }
        public DateTime? FechaEstadoOFIC { get; set; }
        public DateTime? FechaEstadoSALI { get; set; }
        public DateTime? FechaEstadoPRES { get; set; }
        public DateTime? FechaEstadoDENU { get; set; }
        public DateTime? FechaEstadoOBSR { get; set; }
        public DateTime? FechaEstadoAUTO { get; set; }
        public DateTime? FechaEstadoBLOQ { get; set; }
        public DateTime? FechaEstadoCANC { get; set; }
        public DateTime? FechaEstadoVENC { get; set; }
        public DateTime? FechaEstadoANUL { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        /// <summary>
        /// These dates are independent nullable fields with no ordering enforced. For example,
        /// FechaVencimientoEmbarque may hold a date earlier than FechaEmbarque.
        /// </summary>
        public DateTime? FechaEmbarque { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public DateTime? FechaOficializacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPresentacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPrecumplido { get; set; }
        public DateTime? FechaRegistracionCumplido { get; set; }
        public DateTime? FechaLibramientoCumplido { get; set; }
        public DateTime? FechaVencimientoEmbarque { get; set; }
        public DateTime? FechaPagoDevolucion { get; set; }
        public DateTime? FechaAutorizacionReintegro { get; set; }
        public DateTime? FechaAutorizacionRetiro { get; set; }
        public DateTime? FechaAltaSeguimiento { get; set; }
    }
}
