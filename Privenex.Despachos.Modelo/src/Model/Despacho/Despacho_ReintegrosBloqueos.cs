using Privenex.Despachos.Modelo.Model.Despacho.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Bloqueos del Reintegro.
    /// </summary>
    public class Despacho_ReintegrosBloqueos
    {
        /// <summary>
        /// ID.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// ID de Reintegro.
        /// </summary>
        [ForeignKey("Despacho_Reintegros")]
        public int Despacho_ReintegrosID { get; set; } 

        /// <summary>
        /// Código de Bloqueo (CGIBLQ).
        /// </summary>
        public string CodigoBloqueo { get; set; }

        /// <summary>
        /// Descripción del Bloqueo (DGIBLQ).
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Motivo (CGIMOT).
        /// </summary>
        public string Motivo { get; set; }

        /// <summary>
        /// Descripción del Motivo (DGIMOT).
        /// </summary>
        public string DescripcionMotivo { get; set; }

        /// <summary>
        /// Fecha de Inicio (FGIHREG - Hora 00:00:00).
        /// </summary>
        public DateTime? FechaInicio { get; set; }

        /// <summary>
        /// Fecha de Fin (FGIHACT - Hora 00:00:00).
        /// </summary>
        public DateTime? FechaFin { get; set; }

        /// <summary>
        /// Algún tipo de observación.
        /// </summary>
        public string Observaciones { get; set; }

        /// <summary>
        /// Fecha de últimó envío con éxito a despacho.
        /// </summary>
        public DateTime? TransferidoDespacho { get; set; }

        /// <summary>
        /// Referencia al reintegro.
        /// </summary>
        public virtual Despacho_Reintegros Despacho_Reintegros { get; set; } 

        /// <summary>
        /// Generá una vista.
        /// </summary>
        /// <returns></returns>
        public Despacho_ReintegrosBloqueosView ToView()
        {
            // TransferidoDespacho and the Despacho_Reintegros navigation are not copied, so the
            // view never carries the transfer date or the parent reintegro.
            var retorno = new Despacho_ReintegrosBloqueosView();

            retorno.ID = this.ID;
            retorno.Despacho_ReintegrosID = this.Despacho_ReintegrosID;
            retorno.CodigoBloqueo = this.CodigoBloqueo;
            retorno.Descripcion = this.Descripcion;
            retorno.Motivo = this.Motivo;
            retorno.DescripcionMotivo = this.DescripcionMotivo;
            // FechaInicio is only copied when it has a value, so a null date leaves the view field
            // at its default rather than an empty string. The text comes from the current
            // culture's date format, so it varies by server locale.
            if (this.FechaInicio.HasValue) retorno.FechaInicio = this.FechaInicio.ToString();
            // FechaFin follows the same rule as FechaInicio: no value means the view field stays
            // unset.
            if (this.FechaFin.HasValue) retorno.FechaFin = this.FechaFin.ToString();
            retorno.Observaciones = this.Observaciones;

            return retorno;
        }
    }
}
