/*
 * Holds a code and a description as settable strings for the ICodDesc contract.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class Aduana : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
