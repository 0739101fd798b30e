/*
 * Empty Evento subclass, distinguished from its siblings only by type.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_Error
	: Evento
	{

	}
}
