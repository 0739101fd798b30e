namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Opción de un carrusel.
    /// </summary>
    public class OpcionCarrusel
    {
    }
}
