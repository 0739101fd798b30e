/*
 * Adds a numeric code and declares its own Descripcion, which hides the inherited one.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_Login_Response_Error
	: Evento
	{
		public int Codigo { get; set; }
		public string Descripcion { get; set; }
	}
}
