/*
 * Two list separation styles; Cajas and ComasVaRecibiendo alias values 1 and 2.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum TipoSeparacionListaEnum
    {
        Bloque = 1,
        Coma = 2,
        Cajas = Bloque,
        ComasVaRecibiendo = Coma
    }
}
