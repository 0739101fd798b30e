/*
 * Model for the external contacts Select2 partial; the view sets a null Multiple to false.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialSelect2ContactosExternos
    {
        public string  ID { get; set; }
        public object ValorSeleccionado { get; set; }
        public bool ? Multiple { get; set; }
    }
}
