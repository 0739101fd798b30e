/*
 * Holds the twelve values of one djai element as strings; doSeguimientoDJAI sets every field from
 * the first descendant with the same tag name.
 */
namespace Privenex.MOA.ParseXml
{
    public class SeguimientoDjai
    {

        public string detItem;
        public string iddtext;
        public string num_item;
        public string num_subitem;
        public string fec_oficializa;
        public string fec_vencimiento;
        public string uni_medida;
        public string ncm;
        public string estado;
        public string disponible;
        public string declarado;
        public string codproducto;

    }
}
