/*
 * Values do not follow the name suffixes: IconoTexto2 is 4 and IconoTexto4 is 9, so a member's
 * number cannot be read from its name.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public enum ParametrosTipoBotonEnum
    {
        IconoTexto = 1,
        Icono = 2,
        IconoCircular = 3,
        IconoTexto2 = 4,
        IconoTexto3 = 5,
        Texto = 6,
        IconoTextoCompatibilidad = 7,
        Texto2 = 8,
        IconoTexto4 = 9,
        IconoTexto5 = 10,
        IconoTexto6 = 11
    }
}
