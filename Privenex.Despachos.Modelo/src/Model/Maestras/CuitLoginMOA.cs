/*
 * Holds a Nombre and nullable start and end dates for each kind of query, one row per CUIT. CUIT
 * is the key and also carries the Sql attribute with WhereUpdate set, from the GarneRen library.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras
{
    public class CuitLoginMOA
    {
        [Key]
        [Sql(WhereUpdate = true)]
        public string CUIT { get; set; }

        public string Nombre { get; set; }

        #region Fechas de Consultas

        /// <summary>
        /// Every date is nullable, so a missing start or end reads as null rather than a default
        /// date.
        /// </summary>
        public DateTime? FechaConsultaInicio { get; set; }
        public DateTime? FechaConsultaFin { get; set; }
        public DateTime? FechaConsultaDeclaracionesInicio { get; set; }
        public DateTime? FechaConsultaDeclaracionesFin { get; set; }
        public DateTime? FechaConsultaReintegrosInicio { get; set; }
        public DateTime? FechaConsultaReintegrosFin { get; set; }
        public DateTime? FechaConsultaGarantiasInicio { get; set; }
        public DateTime? FechaConsultaGarantiasFin { get; set; }
        public DateTime? FechaConsultaTercerosInicio { get; set; }
        public DateTime? FechaConsultaTercerosFin { get; set; }
        public DateTime? FechaConsultaDepositosAfectacionesInicio { get; set; }
        public DateTime? FechaConsultaDepositosAfectacionesFin { get; set; }
        public DateTime? FechaConsultaReintegrosBloqueosInicio { get; set; }
        public DateTime? FechaConsultaReintegrosBloqueosFin { get; set; }
        public DateTime? FechaConsultaLiquidacionInicio { get; set; }
        public DateTime? FechaConsultaLiquidacionFin { get; set; }
        public DateTime? FechaConsultaItemsInicio { get; set; }
        public DateTime? FechaConsultaItemsFin { get; set; }
        public DateTime? FechaConsultaSubItemsInicio { get; set; }
        public DateTime? FechaConsultaSubItemsFin { get; set; }
        /// <summary>
        /// The four Documentos and Vencimientos dates are NotMapped, so Entity Framework neither
        /// reads nor writes them; they hold values only in memory and are null on a freshly loaded
        /// row.
        /// </summary>
        [NotMapped]
        public DateTime? FechaConsultaDocumentosInicio { get; set; }
        [NotMapped]
        public DateTime? FechaConsultaDocumentosFin { get; set; }
        [NotMapped]
        public DateTime? FechaConsultaVencimientosInicio { get; set; }
        [NotMapped]
        public DateTime? FechaConsultaVencimientosFin { get; set; }


        #endregion
    }
}
