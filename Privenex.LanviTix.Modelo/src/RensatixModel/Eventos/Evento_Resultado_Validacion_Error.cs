namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	/// <summary>
	/// Validation failure event; it names its id field LanviTix_DDIT, unlike its
	/// siblings.
	/// </summary>
	public class Evento_Resultado_Validacion_Error
	: Evento
	{
		public int LanviTix_DDIT { get; set; }
		public int CodigoError { get; set; }
		public string DescripcionError { get; set; }
	}
}
