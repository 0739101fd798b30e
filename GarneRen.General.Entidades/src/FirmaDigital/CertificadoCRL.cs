/*
 * Describes one listed entry: a SerialNumber string, a MotivoRevocacion string and a nullable
 * FechaRevocacion.
 */
using System;

namespace GarneRen.General.Entidades.FirmaDigital
{
    public class CertificadoCRL
    {
        public string SerialNumber { get; set; }
        public string MotivoRevocacion { get; set; }
        public DateTime? FechaRevocacion { get; set; }
    }
}
