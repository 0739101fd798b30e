/*
 * Holds one scanned dispatch record as a flat set of properties and converts it into a Despacho
 * entity. ToDespacho copies many fields one by one, renaming several on the way: Aduana becomes
 * CodigoAduana, Via becomes MedioTransporte and IdNumeroCaja becomes NumeroCajaID. It also turns
 * the status text into a numeric id through ObtenerEstadoPSADID. Estado drives both that lookup
 * and whether the digitization date is copied, so it has to be set before conversion. Conversion
 * only reads this object, and each call builds a fresh Despacho.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System;

namespace Privenex.Despachos.Modelo.View.Bank
{
    /// <summary>
    /// Scanned dispatch record as read for the dashboard; ToDespacho turns it into a Despacho
    /// entity.
    /// </summary>
    public class DespachoDigitalizadoBank
    {
        /// <summary>
        /// ToDespacho does not carry GeneradorId, the audit fields CreadoPor through ModificadoEl,
        /// Año, Tipo or DigitoControl into the Despacho; they stay on this record only.
        /// </summary>
        public int GeneradorId { get; set; }
        public int CreadoPor { get; set; }
        public DateTime? CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public DateTime? ModificadoEl { get; set; }
        public string NumeroDespacho { get; set; }
        public string Año { get; set; }
        public string Aduana { get; set; }
        public string Tipo { get; set; }
        public string NumeroLegajo { get; set; }
        public string DigitoControl { get; set; }
        public string NroFactura { get; set; }
        public string EtiquetaOneil { get; set; }
        public int IdNumeroCaja { get; set; }
        public string idTramite { get; set; }
        public int IdDespachante { get; set; }
        public string CuitDespachante { get; set; }
        public int IdImpoExpo { get; set; }
        public string CuitImportadorExportador { get; set; }
        public int IdTransporte { get; set; }
        public string CuitTransporte { get; set; }
        /// <summary>
        /// Both uses in ToDespacho trim and uppercase this text before comparing. For example, "
        /// digi " maps to id 2 exactly as "DIGI" does, and neither form passes the WSDOK date
        /// check.
        /// </summary>
        public string Estado { get; set; }
        public string UnidadServicio { get; set; }
        public int EstadoFacturado { get; set; }
        public int CantidadPaginas { get; set; }
        /// <summary>
        /// ToDespacho does not copy Hash, NombreArchivo, RutaArchivo, TamañoArchivo or CUITPSAD
        /// into the Despacho.
        /// </summary>
        public string Hash { get; set; }
        public string NombreArchivo { get; set; }
        public string RutaArchivo { get; set; }
        public double TamañoArchivo { get; set; }
        /// <summary>
        /// This value reaches the Despacho only when the status is WSDOK. A record whose Estado is
        /// "DIGI" loses this date in the conversion even when it is set here.
        /// </summary>
        public DateTime? FechaDigitalizacion { get; set; }
        public string Ticket { get; set; }
        public string SIGEA { get; set; }
        public string CUITPSAD { get; set; }
        /// <summary>
        /// ToDespacho copies the five Desde/Hasta pairs unchanged, each to the property of the same
        /// name, and does not compare or reorder them.
        /// </summary>
        public int Familia1Desde { get; set; }
        public int Familia1Hasta { get; set; }
        public int Familia2Desde { get; set; }
        public int Familia2Hasta { get; set; }
        public int Familia3Desde { get; set; }
        public int Familia3Hasta { get; set; }
        public int Familia4Desde { get; set; }
        public int Familia4Hasta { get; set; }
        public int Familia5Desde { get; set; }
        public int Familia5Hasta { get; set; }
        public int DigitalizadoPor { get; set; }
        public DateTime? FechaRecepcion { get; set; }
        public int RecibidoPor { get; set; }
        public string UnidadDeNegocio { get; set; }
        public DateTime? FechaTransferenciaFacturacion { get; set; }
        public DateTime? FechaWsDok { get; set; }
        public int WsDokPor { get; set; }
        public string EstadoAfip { get; set; }
        public DateTime? FechaEstadoAfip { get; set; }
        public int NroExportacionAFacturacion { get; set; }
        public int OldId { get; set; }
        public int HashOk { get; set; }
        public DateTime? FechaHashOK { get; set; }
        /// <summary>
        /// HashOk and PdfExiste are integer flags that stay on this record. FechaPdfExiste is
        /// copied to the Despacho, but the PdfExiste flag itself is not.
        /// </summary>
        public int PdfExiste { get; set; }
        public DateTime? FechaPdfExiste { get; set; }
        public string IndLugarFisico { get; set; }
        public string IdEnvio { get; set; }
        public DateTime? FechaDespacho { get; set; }
        public int CantFojas { get; set; }
        /// <summary>
        /// ToDespacho copies Via into MedioTransporte and CantFojas into CantidadFojas. It does not
        /// carry over NroReferencia or the properties declared after Via.
        /// </summary>
        public string NroReferencia { get; set; }
        public string Via { get; set; }
        public int Aa { get; set; }
        public string RutaArchivo1 { get; set; }
        public string JJJ { get; set; }
        public string Referencia { get; set; }
        public DateTime? WebDespachos_Transferido { get; set; }
        public DateTime? WebDespachos_Actualizado { get; set; }

        /// <summary>
        /// Builds a new Despacho from this record. Estado must not be null: it is trimmed here and
        /// in ObtenerEstadoPSADID, so a null Estado throws NullReferenceException.
        /// </summary>
        public Despacho ToDespacho()
        {
            // Every call makes a new entity, so repeated calls return independent objects. Any
            // Despacho property not assigned below keeps whatever default the entity gives it.
            Despacho despacho = new Despacho();

                despacho.CodigoAduana = this.Aduana;
                despacho.CantidadFojas = this.CantFojas;
                despacho.CantidadPaginas = this.CantidadPaginas;
                despacho.CuitDespachante = this.CuitDespachante;
                despacho.CuitImpoExpo = this.CuitImportadorExportador;
                despacho.CuitTransporte = this.CuitTransporte;
                // Status text becomes a numeric id; text outside the known set gives null.
                despacho.EstadoPSADID = ObtenerEstadoPSADID(this.Estado);
                // Only the value 1 counts as billed; 0, 2 or any other number gives false.
                despacho.Facturado = EstadoFacturado == 1;
                despacho.EtiquetaOneil = this.EtiquetaOneil;
                despacho.Familia1Desde = this.Familia1Desde;
                despacho.Familia1Hasta = this.Familia1Hasta;
                despacho.Familia2Desde = this.Familia2Desde;
                despacho.Familia2Hasta = this.Familia2Hasta;
                despacho.Familia3Desde = this.Familia3Desde;
                despacho.Familia3Hasta = this.Familia3Hasta;
                despacho.Familia4Desde = this.Familia4Desde;
                despacho.Familia4Hasta = this.Familia4Hasta;
                despacho.Familia5Desde = this.Familia5Desde;
                despacho.Familia5Hasta = this.Familia5Hasta;
                // The digitization date is copied only for the WSDOK status, compared after
                // trimming and uppercasing, so " wsdok" matches too; in any other status it stays
                // unset.
                if (this.Estado.Trim().ToUpper() == "WSDOK")
                {
                    despacho.FechaDigitalizacion = this.FechaDigitalizacion;
                }
                despacho.FechaEstadoAFIP = this.FechaEstadoAfip;
                despacho.FechaPdfExiste = this.FechaPdfExiste;
                despacho.FechaRecepcion = this.FechaRecepcion;
                despacho.FechaTransferenciaFacturacion = this.FechaTransferenciaFacturacion;
                despacho.FechaWsDok = this.FechaWsDok;
                // IdNumeroCaja and IdTransporte are plain ints, so a record that never set them
                // passes 0 rather than null. idTramite, in contrast, is a string and goes across
                // as is, null included.
                despacho.NumeroCajaID = this.IdNumeroCaja;
                despacho.TramiteID = this.idTramite;
                despacho.TransporteID = this.IdTransporte;
                despacho.IndicacionLugarFisico = this.IndLugarFisico;
                despacho.NroFactura = this.NroFactura;
                despacho.NroDespacho = this.NumeroDespacho;
                despacho.NumeroLegajo = this.NumeroLegajo;
                despacho.SIGEA = this.SIGEA;
                despacho.Ticket = this.Ticket;
                despacho.UnidadNegocio = this.UnidadDeNegocio;
                despacho.UnidadServicio = this.UnidadServicio;
                despacho.MedioTransporte = this.Via;

                return despacho;

        }

        /// <summary>
        /// Maps status text to an id, ignoring case and surrounding spaces: "CREADO" gives 1 and
        /// "WSDOK" gives 10. Unknown text returns null and a null argument throws.
        /// </summary>
        public int? ObtenerEstadoPSADID(string Estado)
        {
            // Each branch trims and uppercases the argument again and compares the whole result
            // for an exact match, so the order of the branches does not change the outcome. For
            // example, "wsaok " gives 6, while "WSD" or "WSDOKX" match nothing and fall through to
            // null.
            if (Estado.Trim().ToUpper() == "CREADO")
            {
                return 1;
            }
            else if (Estado.Trim().ToUpper() == "DIGI")
            {
                return 2;
            }
            else if (Estado.Trim().ToUpper() == "WSABANKOK")
            {
                return 3;
            }
            else if (Estado.Trim().ToUpper() == "WSACOURIEROK")
            {
                return 4;
            }
            else if (Estado.Trim().ToUpper() == "WSAERROR")
            {
                return 5;
            }
            else if (Estado.Trim().ToUpper() == "WSAOK")
            {
                return 6;
            }
            else if (Estado.Trim().ToUpper() == "WSBANKERROR")
            {
                return 7;
            }
            else if (Estado.Trim().ToUpper() == "WSCOURIERERROR")
            {
                return 8;
            }
            else if (Estado.Trim().ToUpper() == "WSDERROR")
            {
                return 9;
            }
            else if (Estado.Trim().ToUpper() == "WSDOK")
            {
                return 10;
            }
            else return null;
        }
    }
}
