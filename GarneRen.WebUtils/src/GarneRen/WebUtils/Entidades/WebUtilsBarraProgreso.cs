namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Avance de un proceso guardado en sesión.
    /// </summary>
    public class WebUtilsBarraProgreso
    {
    }
}
