/*
 * Attachment document type made of an id and a name, both strings.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class TipoDocumentoArchivoAdjuntoCaratulaZaltano
    {
        public string Id { get; set; }
        public string Nombre { get; set; }
    }
}
