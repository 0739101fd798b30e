/*
 * Four database column kinds numbered from 1, so zero has no name.
 */
namespace GarneRen.General.Entidades.BaseDatos
{
    public enum TipoColumnaEnum
    {
        Entero      = 1,
        NvarChar    = 2,
        DateTime    = 3,
        Bit         = 4,
    }
}
