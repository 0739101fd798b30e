namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Menú de la aplicación.
    /// </summary>
    public class WebUtilsMenu
    {
    }
}
