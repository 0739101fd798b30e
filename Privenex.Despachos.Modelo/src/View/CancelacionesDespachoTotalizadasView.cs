/*
 * One totalized cancellation row for a despacho, with every field, Cantidad included, held as a
 * string.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class CancelacionesDespachoTotalizadasView
    {
        public string DeclaracionCancelada { get; set; }
        public string NroReferencia { get; set; }
        public string IdentificadorPropio { get; set; }
        public string Cantidad { get; set; }
    }

}
