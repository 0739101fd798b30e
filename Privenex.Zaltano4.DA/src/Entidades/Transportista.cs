/*
 * Transportista identified by CUIT within a customer, with a name and creation and change audit
 * fields.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class Transportista
    {
        public int NroClientePrivenex { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
