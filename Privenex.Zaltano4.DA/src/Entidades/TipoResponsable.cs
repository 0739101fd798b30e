/*
 * Code and description pair for a responsible-party type.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoResponsable : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
