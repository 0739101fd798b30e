/*
 * Entity mapping keyed by Cuit, the first key column, carrying only a Nombre.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Views
{
	public class ImpoExpo
	{
		[Key]
		[Column(Order = 0)]
		public string Cuit { get; set; }

		public string Nombre { get; set; }
	}

}
