/*
 * Records a Codigo against one item of a caratula, keyed by caratula, folder, customer number,
 * company and NroItem, with audit fields.
 */
using System;
using System.ComponentModel;

namespace Privenex.Zaltano4.Entidades
{
    
    public class VentajaItem
    {
        /// <summary>
        /// Every property except Codigo is hidden by Browsable(false), so a grid that
        /// auto-generates columns from this type shows only the code.
        /// </summary>
        [Browsable(false)]
        public string CaratulaId { get; set; }

        [Browsable(false)]
        public string Carpeta { get; set; }

        [Browsable(false)]
        public int NroClientePrivenex { get; set; }

        [Browsable(false)]
        public string EmpresaId { get; set; }

        [Browsable(false)]
        public int NroItem { get; set; }

        public string Codigo { get; set; }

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
