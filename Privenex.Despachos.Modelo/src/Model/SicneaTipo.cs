/*
 * Pairs an integer ID with its Tipo text; Sicnea.Tipo stores one of these IDs as a nullable int.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model
{
    public class SicneaTipo
    {
        public int ID { get; set; }
        public string Tipo { get; set; }

    }
}
