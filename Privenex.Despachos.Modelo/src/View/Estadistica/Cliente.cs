/*
 * Holds one client row for the statistics views; the Display attributes set the column labels, and
 * DataType.Date asks views to show CreadoEl as a date without the time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class Cliente
    {
        [DataType(DataType.Date)]
        [Display(Name = "Creado El")]
        public DateTime CreadoEl { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }
        [Display(Name = "Nro. Cliente")]
        public int NroCliente { get; set; }
        /// <summary>
        /// Despachantes is one string, not a list.
        /// </summary>
        public string Despachantes { get; set; }
    }
}
