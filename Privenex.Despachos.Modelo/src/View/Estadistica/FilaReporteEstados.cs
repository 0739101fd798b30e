/*
 * Holds one row of a status report that follows a dispatch through dated steps. Each date is
 * nullable, so a step not yet reached stays empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class FilaReporteEstados
    {
        [Display(Name = "Nro. Despacho")]
        public string NumeroDespacho { get; set; }
        [Display(Name = "Fecha ENDO")]
        public DateTime? FechaEndo { get; set; }
        [Display(Name = "Fecha Creación Pedido Guía")]
        public DateTime? FechaCreacionPedidoGuia { get; set; }
        [Display(Name = "Fecha Creación PSAD")]
        public DateTime? FechaCreacionPSAD { get; set; }
        [Display(Name = "Fecha Recepción")]
        public DateTime? FechaRecepcion { get; set; }
        
        /// <summary>
        /// Correo has no Display attribute, so views that read labels show the property name
        /// itself.
        /// </summary>
        public string Correo { get; set; }
        [Display(Name = "Localidad Recepción")]
        public string LocalidadRecepcion { get; set; }
        [Display(Name = "Fecha Digitalización")]
        public DateTime? FechaDigitalizacion { get; set; }
    }
}
