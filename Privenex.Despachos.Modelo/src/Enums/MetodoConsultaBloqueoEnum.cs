/*
 * Names four methods only by number, 1 to 4, so 0 is unnamed.
 */
namespace Privenex.Despachos.Modelo.Enums
{
    public enum MetodoConsultaBloqueoEnum
    {
        Metodo1 = 1,
        Metodo2 = 2,
        Metodo3 = 3,
        Metodo4 = 4
    }
}
