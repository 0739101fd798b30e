/*
 * Code and description pair for a unit, plus its abbreviation.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class Unidad : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Abreviatura { get; set; }
    }
}
