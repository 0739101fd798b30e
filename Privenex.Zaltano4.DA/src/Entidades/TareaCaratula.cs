/*
 * Task attached to one Carpeta. It has a name, a reportable flag, a description, an optional state
 * and position, and nullable audit fields.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class TareaCaratula
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string Nombre { get; set; }
        public bool Reportable { get; set; }
        public string Descripcion { get; set; }
        public EstadoTareaCaratula? Estado { get; set; }
        /// <summary>
        /// Orden is nullable, so a task may have no position, and any sort must decide where nulls
        /// go.
        /// </summary>
        public int? Orden { get; set; }

        public int? CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime? CreadoEl { get; set; }
        public int? ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime? ModificadoEl { get; set; }
    }
}
