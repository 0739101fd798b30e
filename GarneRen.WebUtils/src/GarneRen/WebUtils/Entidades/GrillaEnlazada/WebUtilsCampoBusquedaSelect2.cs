/*
 * Grid search field for Select2, adding a single Valores string to the base field.
 */
namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    public class WebUtilsCampoBusquedaSelect2 : WebUtilsCampoBusquedaGrilla
    {
        public string Valores { get; set; }
    }
}
