/*
 * One article covered by a certification, identified by both catalog id and article id.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
	public class CertificacionArticulo
	{
		[Required]public string IdCatalogo { get; set; }
		[Required]public string IdArticulo { get; set; }
	}
}
