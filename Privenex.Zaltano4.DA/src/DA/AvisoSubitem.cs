/*
 * Holds a notice text for a subitem, tied to its item number along with its tariff position,
 * origin country, catalogue and article.
 */
namespace Privenex.Zaltano4.DA
{
    public class AvisoSubitem
    {
        public int NroItem { get; set; }
        public string TextoAviso { get; set; }
        public string Ncm { get; set; }
        public string PaisOrigen { get; set; }
        public string Catalogo { get; set; }
        public string Articulo { get; set; }
    }
}
