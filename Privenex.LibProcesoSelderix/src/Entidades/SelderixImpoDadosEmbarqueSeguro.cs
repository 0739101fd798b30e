/*
 * Holds the insurance figures of a shipment: a currency code of up to 20 characters and three
 * nullable decimals, so any missing figure stays null rather than 0.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueSeguro")]
	public class SelderixImpoDadosEmbarqueSeguro {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }
		[StringLength(20)]
		public string moneda_seguro { get; set; }
		public decimal? seguro_moneda_nacional { get; set; }
		public decimal? seguro_alicuota { get; set; }
		public decimal? seguro_en_la_moneda { get; set; }

		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
