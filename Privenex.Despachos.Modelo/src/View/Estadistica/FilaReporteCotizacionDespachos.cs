/*
 * Holds one row of a report that lists dispatches with the dollar selling rate. The DisplayFormat
 * on the two dates renders them as day/month/year.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class FilaReporteCotizacionDespachos
    {
        /// <summary>
        /// The internal ids have no Display attribute. The numbers shown to users are nullable, so
        /// a row can keep an id even when it has no number.
        /// </summary>
        public int IdDespachante { get; set; }
        [Display(Name = "Nro. Despachante")]
        public int? NroDespachante { get; set; }
        [Display(Name = "Nombre Despachante")]
        public string NombreDespachante { get; set; }
        public int IdImpoExpo { get; set; }
        [Display(Name = "Nro. Importador/Exportador")]
        public int? NroImpoExpo { get; set; }
        [Display(Name = "Nombre Importador/Exportador")]
        public string NombreImpoExpo { get; set; }
        [Display(Name = "Nro Despacho")]
        public string NumeroDespacho { get; set; }
        [Display(Name = "Fecha Oficialización")]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime? FechaOficializacion { get; set; }
        [Display(Name = "Fecha Digitalización")]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime FechaDigitalizacion { get; set; }
        /// <summary>
        /// Stored as decimal, so the rate keeps its base-10 digits without binary rounding.
        /// </summary>
        [Display(Name = "Tipo Cambio Dolar")]
        public decimal CotizacionVenta { get; set; }
    }

    }
