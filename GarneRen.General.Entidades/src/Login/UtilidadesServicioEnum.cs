/*
 * Service lines numbered 1 to 8 consecutively; there are no aliases, so each value has exactly one
 * name.
 */
namespace GarneRen.General.Entidades.Login
{
    public enum UtilidadesServicioEnum
    {
        Rensatix           = 1,
        Internet        = 2,
        Clasifica       = 3,
        FirmaDigital    = 4,
        Cobranzas       = 5,
        Facturacion     = 6,
        Software        = 7,
        Ventas          = 8
    }
}
