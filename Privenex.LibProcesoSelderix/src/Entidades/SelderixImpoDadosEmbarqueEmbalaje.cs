/*
 * Records a packaging type of a shipment: a code of at most 10 characters, a description, and
 * total_bultos, a nullable count that stays null rather than 0 when absent.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueEmbalaje")]
	public class SelderixImpoDadosEmbarqueEmbalaje {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(10)]
		public string tipo_emb_codigo { get; set; }
		[StringLength(150)]
		public string tipo_emb_desc { get; set; }
		public int? total_bultos { get; set; }
		
		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
