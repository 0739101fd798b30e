/*
 * Holds one freight record of a shipment: type, currency and a nullable total. It owns a set of
 * SelderixImpoDadosEmbarqueValorFlete rows, which the constructor starts empty so they can be
 * added at once, comparing them by reference.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueFlete")]
	public class SelderixImpoDadosEmbarqueFlete {

		public SelderixImpoDadosEmbarqueFlete() {
			this.valor_flete = new HashSet<SelderixImpoDadosEmbarqueValorFlete>();
		}

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(20)]
		public string tipo_flete { get; set; }

		[StringLength(20)]
		public string moneda_flete { get; set; }
		public decimal? valor_total_flete { get; set; }

		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
		public virtual ICollection<SelderixImpoDadosEmbarqueValorFlete> valor_flete { get; set; }

	}
}
