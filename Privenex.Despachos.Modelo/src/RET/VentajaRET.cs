/*
 * Holds a code and its line number, both kept as strings.
 */
using System;

namespace Privenex.Despachos.Modelo.RET
{
    public class VentajaRET
    {

        public String Codigo { get; set; }
        public String NroLinea { get; set; }
   
    }
}
