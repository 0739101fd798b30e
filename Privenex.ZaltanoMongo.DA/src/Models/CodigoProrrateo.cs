/*
 * Proration code and description paired with a decimal value.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
	public class CodigoProrrateo
	{
		public string Codigo { get; set; }
		public string Descripcion { get; set; }
		public decimal Valor { get; set; }
	}
}
