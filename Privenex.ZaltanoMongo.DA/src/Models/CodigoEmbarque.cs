namespace Privenex.ZaltanoMongo.DA.Models
{
	/// <summary>
	/// Códigos de embarque (IATA) validos para la operatoria
	/// </summary>
	public class CodigoEmbarque : ICodigo
	{
		/// <summary>
		/// Plain code and description pair, read through ICodigo like the other code lists.
		/// </summary>
		public string Codigo { get; set; }
		public string Descripcion { get; set; }
	}
}
