/*
 * Describes one AFIP query request. It holds its XML payload, query type, date range and CUITs,
 * plus processing-state fields such as Procesado, FechaFinalizada and CantidadResultados.
 */
using Privenex.Despachos.Modelo.Enums;
using GarneRen.General.Entidades.Atributos.SQL;
using System;

namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_ConsultaAfipActualizar
    {
        /// <summary>
        /// ID carries Insert = false and Actualizable = false, so writes driven by SqlAttribute
        /// leave it out.
        /// </summary>
        [SqlAttribute(Insert = false, Actualizable = false)]
        public int ID { get; set; }
        public string XML { get; set; }
        public int Procesado { get; set; }
        public string TipoConsultaAFIP { get; set; }
        /// <summary>
        /// Des SOLO para ConsultaMOA
        /// </summary>
        public DateTime FechaDesde { get; set; }
        /// <summary>
        /// Des SOLO para ConsultaMOA
        /// </summary>
        public DateTime FechaHasta { get; set; }
        public string CuitDespachante { get; set; }
        /// <summary>
        /// Des SOLO para ConsultaMOA
        /// </summary>
        public string CuitImpoExpo { get; set; }
        public string CuitUsuario { get; set; }
        public DateTime FechaCreacion { get; set; }
        /// <summary>
        /// FechaFinalizada is nullable, unlike FechaCreacion, so a request with no end time can be
        /// stored.
        /// </summary>
        public DateTime? FechaFinalizada { get; set; }
        public int CantidadResultados { get; set; }
        public string TipoTarea { get; set; }

    }
}
