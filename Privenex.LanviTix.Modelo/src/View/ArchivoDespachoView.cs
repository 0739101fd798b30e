/*
 * Flat record for one dispatch file: names, dispatch number, IEXT values, the raw Contenido bytes
 * alongside Texto and a Hash, the creation time, error text, the owning user and progress fields.
 */
using System;

namespace Privenex.LanviTix.Modelo.View
{
    public class ArchivoDespachoView
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string NombreCorto { get; set; }
        public string NroDespacho { get; set; }
        public string IEXT { get; set; }
        public string IEXTCorto { get; set; }
        public string Subregimen { get; set; }
        /// <summary>
        /// FileIDRensatix and DespachoID are nullable, so either link may be absent.
        /// </summary>
        public int? FileIDRensatix { get; set; }
        public byte[] Contenido { get; set; }
        public string Texto { get; set; }
        public string Hash { get; set; }
        public DateTime FechaCreado { get; set; }
        public string Error { get; set; }
        public int UserId { get; set; }
        public int? DespachoID { get; set; }
        /// <summary>
        /// Progreso is a float with no range enforced here.
        /// </summary>
        public float Progreso { get; set; }
        public string DescripcionProgreso { get; set; }
        public bool Origen { get; set; }
  }
}
