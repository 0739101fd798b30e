/*
 * Notice text per customer and company, with creation and change audit fields. Aviso carries a
 * TextoAvisoId string beside its own Texto, but it holds no reference to this class.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class TextoAviso
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Texto { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
