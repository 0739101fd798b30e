using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
	/// <summary>
	/// Códigos de ajuste validos para la operatoria
	/// </summary>
	public class ConceptoLiquidacion : ICodigo
	{
		public string Codigo { get; set; }
		public string Descripcion { get; set; }
		/// <summary>
		/// Non-nullable date, so an entry without an expiry reads as DateTime.MinValue.
		/// </summary>
		public string PGC { get; set; }
		public DateTime FechaVencimiento { get; set; }
		public string Tipo { get; set; }
	}
}
