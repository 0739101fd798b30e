/*
 * Rates a connection as Mala, Regular or Buena, valued 0 to 2 in that rising order.
 */
namespace Privenex.Zaltano4.DA
{
    public enum EstadoConexion
    {
        Mala,
        Regular,
        Buena,
    }
}
