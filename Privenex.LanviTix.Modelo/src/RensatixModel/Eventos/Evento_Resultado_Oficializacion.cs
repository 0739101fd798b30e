namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	/// <summary>
	/// Result event that adds a record ID and a dispatch number string.
	/// </summary>
	public class Evento_Resultado_Oficializacion
	: Evento
	{
		public int LanviTix_DDTID { get; set; }
		public string NroDespacho { get; set; }
	}
}
