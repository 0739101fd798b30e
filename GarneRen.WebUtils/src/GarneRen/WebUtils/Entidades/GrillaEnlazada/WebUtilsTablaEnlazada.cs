/*
 * Names one table of a linked grid and flags whether it is the root.
 */
namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    public class WebUtilsTablaEnlazada
    {
        public string Nombre { get; set; }
        public bool Raiz { get; set; }
    }
}
