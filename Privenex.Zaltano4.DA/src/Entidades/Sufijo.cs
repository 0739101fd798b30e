/*
 * Holds one suffix entry: its Id, SIM value, code, norm and detail text.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class Sufijo
    {
        public string Id { get; set; }
        public string SIM { get; set; }
        public string Codigo { get; set; }
        public string Norma { get; set; }

        public string Detalle { get; set; }
    }
}
