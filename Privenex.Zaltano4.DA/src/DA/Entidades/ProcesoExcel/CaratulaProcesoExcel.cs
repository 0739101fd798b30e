/*
 * Describes the header of one bulk spreadsheet load: the client and folder it belongs to, the
 * column mapping in Campos, the row range, and default unit, brand and presentation, with flags
 * that force the brand and presentation. The optional settings are nullable, so an unset option
 * can be told apart from false or zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public class CaratulaProcesoExcel
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        /// <summary>
        /// Carpeta is the only member marked Required, so DataAnnotations validation rejects a null
        /// or empty folder.
        /// </summary>
        [Required]
        public string Carpeta { get; set; }

        public List<CampoCaratulaExcel> Campos { get; set; }
        public string Catalogo { get; set; }

        public int? PrimeraFila { get; set; }
        public int? UltimaFila { get; set; }
        public string UnidadPorDefecto { get; set; }
        public string Marca { get; set; }
        public bool? ForzarMarca { get; set; }
        public bool? DarFormatoNCM { get; set; }
        public bool? EliminarGuionesNroArticulo { get; set; }
        public string Presentacion { get; set; }
        public bool? ForzarPresentacion { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
