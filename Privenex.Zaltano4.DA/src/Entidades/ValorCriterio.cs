/*
 * Holds a criterion value under a norm, with its unit and the lists of countries and tariff
 * positions attached to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class ValorCriterio
    {
        public string Norma { get; set; }
        public decimal Valor { get; set; }
        public string Unidad { get; set; }
        public List<string> Paises { get; set; }
        public List<string> Posiciones { get; set; }
    }
}
