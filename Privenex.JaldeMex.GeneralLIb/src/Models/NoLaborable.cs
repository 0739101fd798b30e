using System;

namespace Privenex.JaldeMex.GeneralLIb.Models
{
    /// <summary>
    /// Fila de la tabla NoLaborable: un dia no laborable del año.
    /// </summary>
    public class NoLaborable
    {
        public DateTime Fecha { get; set; }
        public string año { get; set; }
    }
}
