/*
 * Holds data of an obtained certificate and can render it as a serial number and a state.
 */
using System;

namespace GarneRen.General.Entidades.CA
{
    public class CertificadoObtenidoCA
    {
        public string NroSerie { get; set; }
        public EstadoCertificadoObtenidoCAEnum? Estado { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public string RequestID { get; set; }
        public string CommonName { get; set; }
        public string Disposition { get; set; }

        /// <summary>
        /// A null Estado renders as empty text, so serial "A1" with no state gives "A1 - ".
        /// </summary>
        public override string ToString()
        {
            return this.NroSerie + " - " + this.Estado.ToString();
        }
    }
}
