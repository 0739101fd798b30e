/*
 * Name and value reference with nullable audit fields for its last change, left null when never
 * set.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class ReferenciaCaratula
    {
        public string Nombre { get; set; }
        public string Valor { get; set; }

        public int? ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime? ModificadoEl { get; set; }
    }
}
