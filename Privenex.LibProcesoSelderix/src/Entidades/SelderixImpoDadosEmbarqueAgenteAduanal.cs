/*
 * Holds the customs agent of a shipment as one row: document type and number, a code, a company
 * name, and an address code with its address, with the same length caps as the other agent
 * classes. SelderixImpoDadosEmbarqueId is a non-nullable int naming the parent shipment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	/// <summary>
	/// Customs agent of a shipment; it is linked to the parent shipment through
	/// SelderixImpoDadosEmbarqueId.
	/// </summary>
	[Table("SelderixImpoDadosEmbarqueAgenteAduanal")]
	public class SelderixImpoDadosEmbarqueAgenteAduanal {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(150)]
		public string agente_aduanal_tp_documento { get; set; }
		[StringLength(20)]
		public string agente_aduanal_nr_documento { get; set; }
		[StringLength(60)]
		public string agente_aduanal_cod { get; set; }
		[StringLength(150)]
		public string agente_aduanal_empresa { get; set; }
		[StringLength(30)]
		public string agente_aduanal_direccion_cod { get; set; }
		[StringLength(161)]
		public string agente_aduanal_direccion { get; set; }
		
		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
