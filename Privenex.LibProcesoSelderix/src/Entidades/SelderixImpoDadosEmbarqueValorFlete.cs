using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	/// <summary>
	/// One breakdown of a freight value, owned by a freight record through
	/// SelderixImpoDadosEmbarqueFleteId.
	/// </summary>
	[Table("SelderixImpoDadosEmbarqueValorFlete")]
	public class SelderixImpoDadosEmbarqueValorFlete {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueFleteId { get; set; }

		/// <summary>
		/// Each part is nullable on its own, so a row may hold only the prepaid or only the collect
		/// amount.
		/// </summary>
		public decimal? valor_prepaid { get; set; }
		public decimal? valor_collect { get; set; }
		public decimal? valor_terrnacional { get; set; }

		public virtual SelderixImpoDadosEmbarqueFlete SelderixImpoDadosEmbarqueFlete { get; set; }
		
	}
}
