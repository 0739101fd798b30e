/*
 * Text search field whose Valor hides the base Valor, so the reference type decides which one is
 * used.
 */
namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    public class WebUtilsCampoBusquedaTexto : WebUtilsCampoBusquedaGrilla
    {
        public string Valor { get; set; }
    }
}
