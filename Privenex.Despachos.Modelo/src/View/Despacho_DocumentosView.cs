/*
 * One document entry on a despacho: code, reference and presence, all strings.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class Despacho_DocumentosView
    {
        public string Codigo { get; set; }
        public string Referencia { get; set; }
        public string Presencia { get; set; }
    }
}
