/*
 * Holds one row of an order-guide listing, with the courier shipment id, status, distribution
 * branch and creation date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class GuiaDePedido
    {
        [Display(Name = "ID")]
        public int GeneradorId { get; set; }
        [Display(Name = "Despacho")]
        public string NumeroDespacho { get; set; }
        [Display(Name = "Tramite")]
        public string idTramite { get; set; }
        /// <summary>
        /// Estado is text here, unlike the integer Estado in Lote and LotePendiente.
        /// </summary>
        public string Estado { get; set; }
        [Display(Name = "Nro. Andreani")]
        public string IdEnvio { get; set; }
        [Display(Name = "Estado Andreani")]
        public string EstadoAndreani { get; set; }
        [Display(Name = "Sucursal Dist. Andreani")]
        public string SucursalDistribucionAndreani { get; set; }
        /// <summary>
        /// Nullable, so a guide with no courier shipment yet leaves this date empty.
        /// </summary>
        [Display(Name = "Fecha Creacion Andreani")]
        public DateTime? FechaCreacionAndreani { get; set; }
    }
}
