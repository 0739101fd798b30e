/*
 * A seller record scoped by client number and company. It has a required code and name, optional
 * address, level, country and tax id fields, and non-nullable audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Vendedor
    {
        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        /// <summary>
        /// Required only under DataAnnotations validation; nothing here checks the format or
        /// uniqueness of the code.
        /// </summary>
        [Required]
        public string Codigo { get; set; } //Usado por Zaltano 2000

        [Required]
        public string Nombre { get; set; }

        public string Domicilio { get; set; }

        public string Nivel { get; set; }

        public string CodigoPaisExportador { get; set; }

        public string IdTributario { get; set; }

        /// <summary>
        /// Audit fields are non-nullable, so unset values read as 0 and DateTime.MinValue.
        /// </summary>
        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }
}
