/*
 * Code and description pair used as a Via entry.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class Via : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
