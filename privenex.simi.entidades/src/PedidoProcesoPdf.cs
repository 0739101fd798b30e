/*
 * Request to build a PDF: despacho, user credentials, an extra file, the importer CUIT, remarks,
 * the per-annex data rows and the CortarPaginas flag.
 */
using System.Collections.Generic;

namespace privenex.simi.entidades
{
	public class PedidoProcesoPdf
	{
		public string Despacho { get; set; }

		public string Usuario { get; set; }

		public string Password { get; set; }

		public string ArchivoAdicional { get; set; }

		public string CuitImportador { get; set; }

		public string Observaciones { get; set; }

		public IEnumerable<DatosWebService> DatosSimis { get; set; }

		public bool CortarPaginas { get; set; }
	}
}
