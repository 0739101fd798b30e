/*
 * Keeps the agente_resp party of a shipment in one row. It has the same fields and length caps as
 * the customs and cargo agents, except that its code is named codigo_agente_resp.
 * SelderixImpoDadosEmbarqueId points to the parent shipment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueAgenteResp")]
	public class SelderixImpoDadosEmbarqueAgenteResp {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(150)]
		public string agente_resp_tp_documento { get; set; }
		[StringLength(20)]
		public string agente_resp_nr_documento { get; set; }
		[StringLength(60)]
		public string codigo_agente_resp { get; set; }
		[StringLength(150)]
		public string agente_resp_empresa { get; set; }
		[StringLength(30)]
		public string agente_resp_direccion_cod { get; set; }
		[StringLength(161)]
		public string agente_resp_direccion { get; set; }
		
		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
