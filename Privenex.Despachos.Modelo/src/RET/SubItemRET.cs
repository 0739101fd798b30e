/*
 * Pairs a sub-item number with its value suffixes, both as strings.
 */
using System;

namespace Privenex.Despachos.Modelo.RET
{
    public class SubItemRET
    {

        public String SufijosValor { get; set; }
        public String NroSubItem { get; set; }
   
    }
}
