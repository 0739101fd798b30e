namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Botón de un menú de segundo nivel.
    /// </summary>
    public class WebUtilsBotonMenuNivel2
    {
    }
}
