namespace Privenex.ZaltanoMongo.DA.Models
{
	/// <summary>
	/// Compañías aéreas validas para la operatoria
	/// </summary>
	public class CompaniasAereas : ICodigo
	{
		/// <summary>
		/// Plain code and description pair, read through ICodigo.
		/// </summary>
		public string Codigo { get; set; }
		public string Descripcion { get; set; }
	}
}
