/*
 * Keeps the transportista of a shipment in one row with the same fields as the agent classes, but
 * codigo_transportista allows 30 characters where the agent codes allow 60.
 * SelderixImpoDadosEmbarqueId names the parent shipment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueTransportista")]
	public class SelderixImpoDadosEmbarqueTransportista {

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(150)]
		public string transportista_tp_documento { get; set; }
		[StringLength(20)]
		public string transportista_nr_documento { get; set; }
		[StringLength(30)]
		public string codigo_transportista { get; set; }
		[StringLength(150)]
		public string transportista_empresa { get; set; }
		[StringLength(30)]
		public string transportista_direccion_cod { get; set; }
		[StringLength(161)]
		public string transportista_direccion { get; set; }

		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
