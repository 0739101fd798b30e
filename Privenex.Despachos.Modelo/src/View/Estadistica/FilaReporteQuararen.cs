/*
 * Holds one row of a report that pairs a dispatch and its two CUITs with dates from shipment up to
 * the SALI status. Every date is nullable, so a row can hold a dispatch whose later steps are
 * still unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class FilaReporteQuararen
    {
        [Display(Name = "Nro. Despacho")]
        public string NroDespacho { get; set; }
        [Display(Name = "Cuit Impo/Expo")]
        public string CuitImpoExpo { get; set; }
        [Display(Name = "Cuit Despachante")]
        public string CuitDespachante { get; set; }
        /// <summary>
        /// Stored as text, so leading zeros or letters are kept exactly as given.
        /// </summary>
        [Display(Name = "Nro. Referencia Interna")]
        public string NroReferenciaInterna { get; set; }
        [Display(Name = "Fecha Embarque")]
        public DateTime? FechaEmbarque { get; set; }
        [Display(Name = "Fecha Arribo")]
        public DateTime? FechaArribo { get; set; }
        [Display(Name = "Fecha Oficializacion")]
        public DateTime? FechaOficializacion { get; set; }
        [Display(Name = "Fecha Liberacion")]
        public DateTime? FechaLiberacion { get; set; }
        [Display(Name = "Fecha Estado SALI")]
        public DateTime? FechaEstadoSALI { get; set; }
        
    }
}
