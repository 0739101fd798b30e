/*
 * Holds one bloqueo of a despacho: codes, descriptions, EntidadBloqueo, and optional dates for
 * blocking, unblocking, denial, intervention and novedades. A helper merges its free-text notes
 * into one string.
 */
using System;

namespace GarneRen.General.Entidades.Despacho
{
    public class UtilidadesDespacho_Bloqueo
    {
        public string CodigoBloqueo { get; set; }
        public DateTime? FechaBloqueo { get; set; }
        public DateTime? FechaDesbloqueo { get; set; }
        public string Observaciones { get; set; }
        public DateTime? FechaDenegacion { get; set; }
        public string CausaDenegacion { get; set; }
        public string CodigoEstadoInt { get; set; }
        public string DescripcionBloqueo { get; set; }
        public string DescripcionEstadoInt { get; set; }
        public string DescripcionRech { get; set; }
        public string DescripcionRechPart { get; set; }
        public string EntidadBloqueo { get; set; }
        public DateTime? FechaIntervencion { get; set; }
        public DateTime? FechaNovedades { get; set; }

        /// <summary>
        /// Starts from Observaciones, or from empty text if that is null. It then appends
        /// DescripcionRech and then DescripcionRechPart, each only when it is not blank, and puts
        /// ". " before each one only when the text so far is not blank. For example, Observaciones
        /// null, DescripcionRech "A" and DescripcionRechPart "B" give "A. B", and all null gives
        /// "".
        /// </summary>
        public string ObtenerObservaciones()
        {
            string obs = "";
            if (this.Observaciones != null)
            {
                obs = this.Observaciones;
            }
            if (this.DescripcionRech != null && this.DescripcionRech.Trim() != "")
            {
                if (obs.Trim() != "")
                {
                    obs += ". ";
                }
                obs += this.DescripcionRech;
            }
            if (this.DescripcionRechPart != null && this.DescripcionRechPart.Trim() != "")
            {
                if (obs.Trim() != "")
                {
                    obs += ". ";
                }
                obs += this.DescripcionRechPart;
            }
            return obs;
        }
    }
}
