/*
 * Data types a list column can declare, numbered from 1.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum WebUtilsTipoDatosListaEnum
    {
        Texto = 1,
        Numerico = 2,
        Fecha = 3,
        PaisRensatix = 4
    }
}
