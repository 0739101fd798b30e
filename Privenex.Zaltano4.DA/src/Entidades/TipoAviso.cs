/*
 * Named notice type per customer and company, with creation and change audit fields. Aviso holds a
 * TipoAvisoId and a NombreTipo, but it has no reference to this class.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoAviso
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Nombre { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
