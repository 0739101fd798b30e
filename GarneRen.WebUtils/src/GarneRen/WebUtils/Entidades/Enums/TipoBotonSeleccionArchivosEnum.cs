/*
 * Texto is 5 and Icono is 6 here, while ParametrosTipoBotonEnum uses 6 and 2 for those names.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoBotonSeleccionArchivosEnum
    {
        IconoTexto1 = 1,
        IconoTexto2 = 2,
        IconoTexto3 = 3,
        IconoTexto4 = 4,
        Texto = 5,
        Icono = 6,
        IconoTextoInput = 7
    }
}
