/*
 * Carries one despacho's data: parties, amounts with their currencies, transport details, dates
 * for each state, digitization data, attached files and bloqueos. Nullable fields stay null when a
 * value is unknown. The constructor gives the three child lists empty instances, so callers can
 * add to them at once. EstaDigitalizado reads EstadoPSAD, and each of the five TieneFamilia checks
 * tests one Desde/Hasta pair.
 */
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Despacho
{
    public class UtilidadesDespacho
    {
        public string NroDespacho { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreDespachante { get; set; }
        public string NombreImpoExpo { get; set; }
        public string Destinacion { get; set; }
        public string CodigoAduana { get; set; }
        public string DivisaFOB { get; set; }
        /// <summary>
        /// Monetary and measured values are float?, so null means no value. A float keeps only
        /// about seven significant digits.
        /// </summary>
        public float? MontoFOB { get; set; }
        public string DivisaFlete { get; set; }
        public float? MontoFlete { get; set; }
        public string DivisaSeguro { get; set; }
        public float? MontoSeguro { get; set; }
        public string CodigoPaisOrigenDestino { get; set; }
        public string CodigoAduanaOrigenDestino { get; set; }
        public string MotivoDestinacionSuspensiva { get; set; }
        public int? CantidadDiasAutorizadosDestinacionSuspensiva { get; set; }
        public string CodigoDeposito { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public string CondicionVenta { get; set; }
        public string CodigoTipoProcedimiento { get; set; }
        public float? BaseImponible { get; set; }
        public string EstadoDeclaracion { get; set; }
        public string NroRegManifiesto { get; set; }
        public string DocumentoTransporte { get; set; }
        public float? CantidadBultos { get; set; }
        public string AgenteTransporte { get; set; }
        public string MedioTransporte { get; set; }
        public string MarcaBultos { get; set; }
        public string Transporte { get; set; }
        public string InscriptoIva { get; set; }
        public string IdentificadorPropio { get; set; }
        public string NroReferenciaInterna { get; set; }
        public float? PesoGuia { get; set; }
        public float? CotizacionPagos { get; set; }
        public DateTime? FechaLlegadaTransporte { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string MatriculaMedioTransporte { get; set; }
        public string PaisMedioTransporte { get; set; }
        public string CuitTransportista { get; set; }
        public string CompradorVendedor { get; set; }
        public string NroGuia { get; set; }
        public string PuertoCompaniaAerea { get; set; }
        public string DeclaracionSumaria { get; set; }
        public string Canal { get; set; }
        /// <summary>
        /// There is one optional date per declaration state, each named by a four-letter suffix
        /// such as OFIC or ANUL.
        /// </summary>
        public DateTime? FechaEstadoOFIC { get; set; }
        public DateTime? FechaEstadoSALI { get; set; }
        public DateTime? FechaEstadoPRES { get; set; }
        public DateTime? FechaEstadoDENU { get; set; }
        public DateTime? FechaEstadoOBSR { get; set; }
        public DateTime? FechaEstadoAUTO { get; set; }
        public DateTime? FechaEstadoBLOQ { get; set; }
        public DateTime? FechaEstadoCANC { get; set; }
        public DateTime? FechaEstadoVENC { get; set; }
        public DateTime? FechaEstadoANUL { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
        public string NroFacturaDigitalizacion { get; set; }
        public int? CantidadPaginas { get; set; }
        /// <summary>
        /// There are five optional Desde/Hasta pairs. A pair counts as present only when its
        /// TieneFamilia check finds both values set and nonzero.
        /// </summary>
        public int? Familia1Desde { get; set; }
        public int? Familia1Hasta { get; set; }
        public int? Familia2Desde { get; set; }
        public int? Familia2Hasta { get; set; }
        public int? Familia3Desde { get; set; }
        public int? Familia3Hasta { get; set; }
        public int? Familia4Desde { get; set; }
        public int? Familia4Hasta { get; set; }
        public int? Familia5Desde { get; set; }
        public int? Familia5Hasta { get; set; }
        public string EstadoPSAD { get; set; }
        /// <summary>
        /// Raw bytes of the Factura, null unless set.
        /// </summary>
        public byte[] Factura { get; set; }
        public List<UtilidadesDespacho_DocumentacionAdicionalDigitalizacion> DocumentacionAdicionalDigitalizado { get; set; }
        public List<Archivo.UtilidadesArchivo> Archivos { get; set; }
        public List<UtilidadesDespacho_Bloqueo> Bloqueos { get; set; }
        /// <summary>
        /// Not created by the constructor, so it starts null.
        /// </summary>
        public Grilla.Paginador Paginador { get; set; }

        /// <summary>
        /// Creates the three lists empty, so code that adds documents, files or bloqueos needs no
        /// null check first. The Paginador and every scalar field keep their defaults.
        /// </summary>
        public UtilidadesDespacho()
        {
            DocumentacionAdicionalDigitalizado = new List<UtilidadesDespacho_DocumentacionAdicionalDigitalizacion>();
            Archivos = new List<Archivo.UtilidadesArchivo>();
            Bloqueos = new List<UtilidadesDespacho_Bloqueo>();
        }

        /// <summary>
        /// True only when EstadoPSAD, after Trim and ToUpper, equals "DIGI". For example, " digi "
        /// gives true, while null or "DIGIT" gives false. The null test runs first, so Trim is
        /// never called on null.
        /// </summary>
        public bool EstaDigitalizado()
        {
            if (this.EstadoPSAD != null && this.EstadoPSAD.Trim().ToUpper() == "DIGI")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when Familia1Desde and Familia1Hasta both have a value and neither is 0. Desde
        /// 3 with Hasta 7 gives true, while Desde 0 or a null Hasta gives false. Only presence and
        /// nonzero are tested; the two bounds are not compared with each other.
        /// </summary>
        public bool TieneFamilia1()
        {
            if (this.Familia1Desde != null && this.Familia1Hasta != null && this.Familia1Desde != 0 && this.Familia1Hasta != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as TieneFamilia1, applied to the Familia2 bounds.
        /// </summary>
        public bool TieneFamilia2()
        {
            if (this.Familia2Desde != null && this.Familia2Hasta != null && this.Familia2Desde != 0 && this.Familia2Hasta != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as TieneFamilia1, applied to the Familia3 bounds.
        /// </summary>
        public bool TieneFamilia3()
        {
            if (this.Familia3Desde != null && this.Familia3Hasta != null && this.Familia3Desde != 0 && this.Familia3Hasta != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as TieneFamilia1, applied to the Familia4 bounds.
        /// </summary>
        public bool TieneFamilia4()
        {
            if (this.Familia4Desde != null && this.Familia4Hasta != null && this.Familia4Desde != 0 && this.Familia4Hasta != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as TieneFamilia1, applied to the Familia5 bounds.
        /// </summary>
        public bool TieneFamilia5()
        {
            if (this.Familia5Desde != null && this.Familia5Hasta != null && this.Familia5Desde != 0 && this.Familia5Hasta != 0)
            {
                return true;
            }
            return false;
        }
    }
}
