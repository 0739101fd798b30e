/*
 * Stores the agente_carga party of a shipment with the same six text fields and length caps as the
 * customs-agent row: document type and number, code, company, address code and address.
 * SelderixImpoDadosEmbarqueId names the parent shipment and reads 0 until set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueAgenteCarga")]
	public class SelderixImpoDadosEmbarqueAgenteCarga {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(150)]
		public string agente_carga_tp_documento { get; set; }
		[StringLength(20)]
		public string agente_carga_nr_documento { get; set; }
		[StringLength(60)]
		public string agente_carga_cod { get; set; }
		[StringLength(150)]
		public string agente_carga_empresa { get; set; }
		[StringLength(30)]
		public string agente_carga_direccion_cod { get; set; }
		[StringLength(161)]
		public string agente_carga_direccion { get; set; }

		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
