/*
 * Links a liquidation concept code to a subregime code, and says whether it applies to capital
 * goods: always, yes or no.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
	public class ConceptoLiquidacionSubregimen
	{
		public enum AplicaABienDeUso
		{
			Siempre = 0,
			Si = 1,
			No = 2
		}

		public string Concepto { get; set; }
		public string Subregimen { get; set; }
		public AplicaABienDeUso BienDeUso { get; set; }
	}
}
