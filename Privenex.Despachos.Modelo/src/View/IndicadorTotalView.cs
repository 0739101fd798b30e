/*
 * A named indicator with its value, both held as strings.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class IndicadorTotalView
    {
        public string Nombre { get; set; }
        public string Valor { get; set; }
    }
}
