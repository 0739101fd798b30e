/*
 * Stores the importing company of a shipment: division, company code, document type and number,
 * id_cnpj_cuit_rut and razon_social, each capped by StringLength. SelderixImpoDadosEmbarqueId
 * names the parent shipment and reads 0 until set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	[Table("SelderixImpoDadosEmbarqueImportador")]
	public class SelderixImpoDadosEmbarqueImportador {

		public int Id { get; set; }

		public int SelderixImpoDadosEmbarqueId { get; set; }

		[StringLength(20)]
		public string division { get; set; }
		[StringLength(30)]
		public string cod_emp { get; set; }
		[StringLength(150)]
		public string empresa_tp_documento { get; set; }
		[StringLength(30)]
		public string empresa_nr_documento { get; set; }
		[StringLength(30)]
		public string id_cnpj_cuit_rut { get; set; }
		[StringLength(120)]
		public string razon_social { get; set; }
		
		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
	}
}
