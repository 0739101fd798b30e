/*
 * Holds a seller record for a customer and company: code, name, address, tax id and exporter
 * country, plus audit fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class Vendedor
    {
        [Browsable(false)]
        public int NroClientePrivenex { get; set; }

        [Browsable(false)]
        public string EmpresaId { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string Domicilio { get; set; }

        [Browsable(false)]
        public string Nivel { get; set; }

        [Browsable(false)]
        public string CodigoPaisExportador { get; set; }
        public string IdTributario { get; set; }

        [Browsable(false)]
        public int CreadoPor { get; set; }

        [Browsable(false)]
        public string NombreCreadoPor { get; set; }

        [Browsable(false)]
        public DateTime CreadoEl { get; set; }

        [Browsable(false)]
        public int ModificadoPor { get; set; }

        [Browsable(false)]
        public string NombreModificadoPor { get; set; }

        [Browsable(false)]
        public DateTime ModificadoEl { get; set; }
    }
}
