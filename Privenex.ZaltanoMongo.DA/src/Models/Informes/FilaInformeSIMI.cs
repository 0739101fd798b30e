/*
 * Holds one flat row of folder, client and seller data. It also carries SIMI number, date and
 * state, arrival, and SYDELIA and extension details. Every member is a plain settable property
 * with no logic.
 */
using System;
using ModelsRensatix = Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix;

namespace Privenex.ZaltanoMongo.DA.Models.Informes
{
    /// <summary>
    /// This is a flat row for the SIMI report. TieneSYDELIA and FechaVencimientoSimi are nullable so a
    /// row can leave them unset.
    /// </summary>
    public class FilaInformeSIMI
    {
        public string NroCarpeta { get; set; }
        public DateTime? FechaAperturaCarpeta { get; set; }
        public string CuitCliente { get; set; }
        public string NombreCliente { get; set; }
        public string CodigoVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public string Referencia { get; set; }
        public string NroSimi { get; set; }
        public DateTime? FechaOficSimi { get; set; }
        public string EstadoSimi { get; set; }
        public bool? TieneSYDELIA { get; set; }
        public DateTime? FechaVencimientoSimi { get; set; }
        public DateTime? FechaArribo { get; set; }
        /// <summary>
        /// Three states: true, false, or null when unset.
        /// </summary>
        public bool? MercaderiaEmbarcada { get; set; }
        public string TramiteSYDELIA { get; set; }
        public string MensajeSYDELIA { get; set; }
        /// <summary>
        /// The extension data is kept as three free strings, with no typed date or status.
        /// </summary>
        public string Prorroga { get; set; }
        public string EstadoProrroga { get; set; }
        public string ObservacionesProrroga { get; set; }
    }
}
