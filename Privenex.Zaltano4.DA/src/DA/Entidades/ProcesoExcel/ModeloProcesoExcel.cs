/*
 * Defines a saved column layout for spreadsheet loads. ModeloProcesoExcel names a template for a
 * client and company, gives the number of the header row, and lists its CampoModeloProcesoExcel
 * entries, one for each mapped column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public class CampoModeloProcesoExcel
    {
        public string Nombre { get; set; }
        /// <summary>
        /// Campo is a plain int, not an enum, so nothing here checks its range.
        /// </summary>
        public int Campo { get; set; }
        public int Columna { get; set; }
    }

    public class ModeloProcesoExcel
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Nombre { get; set; }
        public int NroFilaEncabezado { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public List<CampoModeloProcesoExcel> Campos { get; set; }
    }
}
