/*
 * Flat carrier for every per-annex value as plain strings, plus an importador and an exportador
 * record. The annex classes below expose subsets of the same property names and write them into
 * PDF form fields.
 */
namespace privenex.simi.entidades
{
	public class DatosWebService
	{
		public string Anexo { get; set; }

		public importador Importador { get; set; }

		public exportador Exportador { get; set; }

		public string Descripcion { get; set; }

		public string Calidad { get; set; }

		public string Medidas { get; set; }

		public string Cantidad_hojas { get; set; }

		public string Norma { get; set; }

		public string Organismo { get; set; }

		public string Certificado { get; set; }

		public string Denominacion_tecnicaycomercial { get; set; }

		public string Capellada { get; set; }

		public string Fondo { get; set; }

		public string Forro { get; set; }

		public string Cip { get; set; }

		public string Codigo_vin { get; set; }

		public string Comprobante_sisco { get; set; }

		public string Descrip_merca { get; set; }

		public string Compo_merca { get; set; }

		public string Chas { get; set; }

		public string Objeto_soc { get; set; }

		public string Domicilio_real { get; set; }

		public string Actividad { get; set; }

		public string Lcm { get; set; }

		/// <summary>
		/// Creates both nested records up front, so callers can assign their properties without
		/// null checks. Their backing fields start as empty strings.
		/// </summary>
		public DatosWebService()
		{
			Importador = new importador();
			Exportador = new exportador();
		}
	}
}
