/*
 * An additional digitized document for a despacho: its SIGEA value, page count, hash, file name,
 * path and size, optional digitization date, and a ticket.
 */
using System;

namespace Privenex.Despachos.Modelo.View
{
    public class Despacho_DocumentacionAdicionalDigitalizacionView
    {
        public string NroDespacho { get; set; }
        public string SIGEA { get; set; }
        public int CantidadPaginas { get; set; }
        public string Hash { get; set; }
        public string NombreArchivo { get; set; }
        public string RutaArchivo { get; set; }
        public float TamanoArchivo { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
        public string Ticket { get; set; }

		/// <summary>
		/// Five Desde/Hasta integer pairs, one for each familia from 1 to 5; each is zero when not
		/// set.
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
