/*
 * Pairs a CUIT string with a name; both may be null.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class CUITNombre
    {
        public string CUIT { get; set; }
        public string Nombre { get; set; }
    }
}
