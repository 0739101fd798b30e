/*
 * Carries a CUIT paired with its name as a plain record.
 */
namespace Privenex.Zaltano4.DA.ResultadoApi
{
    public class CUITNombre
    {
        public string CUIT { get; set; }
        public string Nombre { get; set; }
    }
}
