/*
 * Flat record with no behavior: text identifiers, four nullable timestamps, two decimal measures
 * and five Desde/Hasta integer pairs, all settable and left at runtime defaults (null or 0) until
 * assigned.
 */
using System;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoDigitalizado
    {
        public int ID { get; set; }
        public string NumeroDespacho { get; set; }
        public DateTime? FechaRecepcion { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
        public string Estado { get; set; }
        public string Despachante { get; set; }
        public string ImpoExpo { get; set; }
        public string Aduana { get; set; }
        /// <summary>
        /// Año and TamañoArchivo use non-ASCII letters, so any name-based mapping or serialization
        /// has to match those exact characters.
        /// </summary>
        public string Año { get; set; }
        public string NroFactura { get; set; }
        public DateTime? FechaWS1 { get; set; }
        public DateTime? FechaWS2 { get; set; }
        public decimal TamañoArchivo { get; set; }
        public decimal CantidadPaginas { get; set; }
        /// <summary>
        /// The five Desde/Hasta pairs are plain ints with no ordering check: an unset pair reads 0
        /// to 0, and a Desde greater than its Hasta is accepted.
        /// </summary>
        public int Familia1Desde { get; set; }
        public int Familia1Hasta { get; set; }
        public int Familia2Desde { get; set; }
        public int Familia2Hasta { get; set; }
        public int Familia3Desde { get; set; }
        public int Familia3Hasta { get; set; }
        public int Familia4Desde { get; set; }
        public int Familia4Hasta { get; set; }
        public int Familia5Desde { get; set; }
        public int Familia5Hasta { get; set; }
    }
}
