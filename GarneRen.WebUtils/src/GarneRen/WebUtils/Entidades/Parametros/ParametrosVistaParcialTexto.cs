/*
 * Holds a single text value for a text partial view.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialTexto
    {
        public string Texto { get; set; }
    }
}
