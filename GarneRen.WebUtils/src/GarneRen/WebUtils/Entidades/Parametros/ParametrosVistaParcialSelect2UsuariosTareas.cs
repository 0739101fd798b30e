/*
 * Options for the task users Select2: an element ID and a non-nullable Multiple flag.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialSelect2UsuariosTareas
    {
        public string ID { get; set; }
        public bool Multiple { get; set; }
    }
}
