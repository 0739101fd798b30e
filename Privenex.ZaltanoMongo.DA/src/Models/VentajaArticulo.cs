using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// A required code with an optional list of sub-regime codes that stays null until assigned.
    /// </summary>
    public class VentajaArticulo
    {
        [Required]
        public string Codigo { get; set; }
        public List<string> Subregimenes { get; set; }
    }
}
