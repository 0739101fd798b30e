/*
 * Code and description pair for a document type.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoDocumento : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
