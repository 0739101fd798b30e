/*
 * Code and description pair for an invoice type, plus its letter.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoFactura : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Letra { get; set; }
    }
}
