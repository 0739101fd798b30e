/*
 * Selects the automotive regime: none, vehicles or auto parts, with Ninguno as the 0 default.
 */
namespace Privenex.Zaltano4.DA
{
    public enum RegimenAutomotriz
    {
        Ninguno,
        Vehiculos,
        Autopartes
    }
}
