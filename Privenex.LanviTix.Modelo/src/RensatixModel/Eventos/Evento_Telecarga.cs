/*
 * Event carrying a login CUIT, a password and a second CUIT value.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_Telecarga
	: Evento
	{
		public string CuitLogin { get; set; }
		public string Password { get; set; }
		public string CuitDespachante { get; set; }
	}
}
