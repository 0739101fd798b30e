/*
 * Holds a Ventaja as a code and description pair, through ICodDesc.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class Ventaja : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
