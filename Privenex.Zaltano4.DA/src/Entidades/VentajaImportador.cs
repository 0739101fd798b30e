/*
 * Ventaja code tied to an importer CUIT, subregime, NCM and origin country. It has exclusion flags
 * for the country and the NCM, plus creation and change audit fields.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class VentajaImportador
    {
        public string Id { get; set; }
        public string CuitImportador { get; set; }
        public int NroClientePrivenex { get; set; }
        public string CodigoVentaja { get; set; }
        public string CodigoSubregimen { get; set; }
        public string Ncm { get; set; }
        public string CodigoPaisOrigen { get; set; }
        /// <summary>
        /// ExcluirPaisOrigen is a plain bool that defaults to false. ExcluirNcm is nullable, so
        /// readers must handle null separately from false.
        /// </summary>
        public bool ExcluirPaisOrigen { get; set; }
        public bool? ExcluirNcm { get; set; }
        
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
