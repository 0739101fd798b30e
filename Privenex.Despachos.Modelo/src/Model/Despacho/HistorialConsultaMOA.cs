using Privenex.Despachos.Modelo.Model.Despacho.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Se guarda la hora de cada consulta y el despachante logueado.
    /// </summary>
    public class HistorialConsultaMOA
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Despachante que inició sesión en aduana.
        /// </summary>
        public string CuitDespachante { get; set; }

        /// <summary>
        /// Tipo de archivo de manifiesto.
        /// </summary>
        public int TipoConsultaMOAID { get; set; }

        /// <summary>
        /// Tipo de archivo de manifiesto.
        /// </summary>
        public TipoConsultaMOA TipoConsultaMOA { get; set; }

        /// <summary>
        /// De cada consulta.
        /// </summary>
        public DateTime FechaConsulta { get; set; }

        /// <summary>
        /// Fecha desde de la consulta.
        /// </summary>
        public DateTime FechaConsultaInicio { get; set; }

        /// <summary>
        /// Fecha hasta de la consulta.
        /// </summary>
        public DateTime FechaConsultaFin { get; set; }
    }
}
