namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	/// <summary>
	/// Result event tied to a record through LanviTix_DDTID.
	/// </summary>
	public class Evento_Resultado
	: Evento
	{
		public int LanviTix_DDTID { get; set; }
	}
}
