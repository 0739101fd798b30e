/*
 * One row of a search over saved spreadsheet loads, giving the folder and its creation date.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public class ResultadoBusquedaProcesoExcel
    {
        /// <summary>
        /// Browsable(false) hides EmpresaId from property grids and other components that honor the
        /// attribute.
        /// </summary>
        [Browsable(false)]
        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }
        [DisplayName("Fecha Creacion")]
        public DateTime FechaCreacion { get; set; }
    }

}
