/*
 * Named state for catalog articles per customer, with creation audit fields that are all nullable.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class EstadoArticuloCatalogo
    {
        public int NroClientePrivenex { get; set; }
        public string Nombre { get; set; }

        public int? CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime? CreadoEl { get; set; }
    }
}
