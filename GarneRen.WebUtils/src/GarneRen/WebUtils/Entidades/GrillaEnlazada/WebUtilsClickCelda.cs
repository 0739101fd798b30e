namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    /// <summary>
    /// Acción al hacer click en una celda de la grilla enlazada.
    /// </summary>
    public class WebUtilsClickCelda
    {
    }
}
