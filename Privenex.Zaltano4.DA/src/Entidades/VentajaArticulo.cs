/*
 * Ventaja code paired with a list of subregime codes. The list starts null.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class VentajaArticulo
    {
        public string Codigo { get; set; }
        public List<string> Subregimenes { get; set; }
    }
}
