/*
 * Validation rule whose fields are all optional strings or nullable flags. They cover the
 * subregime, importer and despachante CUITs, article code, NCM and three NCM flags, origin and
 * provenance countries, ventaja and lista, plus additional information.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class ReglaValidacionRensatix
    {
        public string Id { get; set; }
        public string Subregimen { get; set; }
        public string CuitImportador { get; set; }
        public string CuitDespachante { get; set; }
        public string CodigoArticulo { get; set; }
        public string Ncm { get; set; }
        /// <summary>
        /// These three bool? flags allow null as well as true and false.
        /// </summary>
        public bool? NcmTieneCAPE { get; set; }
        public bool? NcmTieneRegimenAutomotriz { get; set; }
        public bool? NcmTieneSYDELIA { get; set; }
        public string PaisOrigen { get; set; }
        public string PaisProcedencia { get; set; }
        public string Ventaja { get; set; }
        public string Lista { get; set; }
        public string InformacionAdicional { get; set; }
        
        /// <summary>
        /// The ints and DateTimes here default to 0 and DateTime.MinValue when unset.
        /// </summary>
        public int NroClientePrivenex { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
