/*
 * Options for the areas Select2: an element ID and a nullable Multiple flag.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialSelect2AreasOrganizacion
    {
        public string ID { get; set; }
        public bool? Multiple { get; set; }
    }
}
