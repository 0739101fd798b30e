/*
 * Progress event with a float percentage; its own Descripcion hides the base property.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_Progreso
	: Evento
	{
		public float Porcentaje { get; set; }
		public string Descripcion { get; set; }
	}

}
