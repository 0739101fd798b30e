/*
 * Holds one dispatch record as a flat set of settable properties with no logic. It covers audit
 * stamps, the dispatch number and its parts, linked party ids with CUIT strings, status values,
 * and details of a digitized file.
 */
using System;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Model.Soporte;

namespace Privenex.Despachos.Modelo.Bank
{
    public class DespachoBank
    {
        public int GeneradorId { get; set; }
        public int CreadoPor { get; set; }
        /// <summary>
        /// CreadoEl, ModificadoEl and FechaDigitalizacion are non-nullable, so an unset value reads
        /// as DateTime.MinValue, not null.
        /// </summary>
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        public string NumeroDespacho { get; set; }
        public string Año { get; set; }
        public string Aduana { get; set; }
        public string Tipo { get; set; }
        public string NumeroLegajo { get; set; }
        public string DigitoControl { get; set; }
        public string NroFactura { get; set; }
        public string EtiquetaOneil { get; set; }
        public int IdNumeroCaja { get; set; }
        public int idTramite { get; set; }
        /// <summary>
        /// Each int id defaults to 0 when not assigned, and the CUIT beside it is kept separately
        /// as a string.
        /// </summary>
        public int idDespachante { get; set; }
        public string CuitDespachante { get; set; }
        public int idImpoExpo { get; set; }
        public string CuitImportadorExportador { get; set; }
        public int idTransporte { get; set; }
        public string CuitTransporte { get; set; }
        public string Estado { get; set; }
        public string UnidadServicio { get; set; }
        public int EstadoFacturado { get; set; }
        public int CantidadPaginas { get; set; }
        public string Hash { get; set; }
        public string NombreArchivo { get; set; }
        public string RutaArchivo { get; set; }
        public double TamanoArchivo { get; set; }
        public DateTime FechaDigitalizacion { get; set; }
        public string Ticket { get; set; }
        public string SIGEA { get; set; }
    }
}
