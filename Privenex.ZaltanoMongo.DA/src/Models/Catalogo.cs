/*
 * Catalog entry for one client, keyed by a required code, with a description, a suffix and audit
 * fields recording who created and last modified it and when.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
	public class Catalogo
	{
		public int NroClientePrivenex { get; set; }
		[Required]public string Codigo { get; set; }
		public string Descripcion { get; set; }

		public string SufijoAA { get; set; }


		#region Local
		public int CreadoPor { get; set; }
		public string NombreCreadoPor { get; set; }
		public DateTime CreadoEl { get; set; }

		public int ModificadoPor { get; set; }
		public string NombreModificadoPor { get; set; }
		public DateTime ModificadoEl { get; set; }
		#endregion
	}
}
