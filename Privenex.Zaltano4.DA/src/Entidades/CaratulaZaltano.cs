/*
 * Holds the header record of one declaration as a plain data class with no behavior of its own. It
 * carries identity keys, the parties involved, monetary amounts that each come with their own
 * currency code and exchange rate, optional flags and dates, nested lists, and audit fields.
 * Nullable types let an unset value be told apart from zero or false. The list properties are not
 * initialized, so a new instance holds null in each of them until a caller assigns one.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Header of one declaration. Items, settlement lines and extra item data refer back to it
    /// through CaratulaId, Carpeta, NroClientePrivenex and EmpresaId, so changing Id or those keys
    /// breaks the link with rows already stored.
    /// </summary>
    public class CaratulaZaltano
    {
        public string Id { get; set; }        
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string CodigoSubregimen { get; set; }
        public string CodigoAduana { get; set; }
        public string CodigoAduanaSalida { get; set; }
        public string CodigoPaisDestino { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CuitImportador { get; set; }
        public string DescripcionImportador { get; set; }
        public string CuitDespachante { get; set; }
        public string DescripcionDespachante { get; set; }        

        /// <summary>
        /// TotalFob is stored together with CodigoDivisaFob and TipoCambioFob. The class keeps the
        /// three values separately and performs no conversion between them.
        /// </summary>
        public decimal TotalFob { get; set; }
        public string CodigoDivisaFob { get; set; }
        public decimal TipoCambioFob { get; set; }
        /// <summary>
        /// Flete and TipoCambioFlete are non-nullable, so a freight rate that is never set reads as
        /// 0. The insurance rate on the following lines is nullable and stays null instead.
        /// </summary>
        public decimal Flete { get; set; }
        public string CodigoDivisaFlete { get; set; }
        public decimal TipoCambioFlete { get; set; }
        public decimal Seguro { get; set; }
        public string CodigoDivisaSeguro { get; set; }
        /// <summary>
        /// A nullable rate separates "not provided" (null) from an explicit 0, which the
        /// non-nullable TipoCambioFob and TipoCambioFlete cannot do.
        /// </summary>
        public decimal? TipoCambioSeguro { get; set; }
        public decimal? GastosAnterioresFob { get; set; }
        public decimal? GastosPosterioresFob { get; set; }
        public string Anexo { get; set; }
        public string CodigoVendedor { get; set; }
        public string DescripcionVendedor { get; set; }
        public decimal? AjusteFob { get; set; }
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public decimal? ProrrateoKgNeto { get; set; }
        public decimal? ComisionesExterior { get; set; }
        public DateTime? FechaEmbarqueDJAI { get; set; }
        public DateTime? FechaArriboDJAI { get; set; }
        public DateTime? FechaGiro { get; set; }
        public int? SIMIPlazoGiro { get; set; }
        public decimal MontoGiradoDOL { get; set; }
        /// <summary>
        /// Each Forzar flag is a nullable bool, so it has three states: null, true and false.
        /// Nothing in this class ties a flag to the value stored beside it.
        /// </summary>
        public bool? ForzarDescripcionMercaderia { get; set; }
        public string DescripcionMercaderia { get; set; }
        public string OtroGiroDivisas { get; set; }
        public string TerceroCuit { get; set; }
        public bool? ForzarEstadoMercaderia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public bool? ForzarPaisOrigen { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public bool? ForzarPaisDestino { get; set; }
        /// <summary>
        /// The forced destination is kept apart from CodigoPaisDestino, so setting it does not
        /// overwrite the original country code.
        /// </summary>
        public string CodigoPaisDestinoAForzar { get; set; }
        public bool? ForzarStandard { get; set; }
        public bool? ForzarRegalias { get; set; }
        public string OpcionesIVA { get; set; }
        public string OpcionesGanancias { get; set; }
        public string DepositoAlmacenamiento { get; set; }
        public DateTime? FechaTransferencia { get; set; }
        public string IdentificadorExterno { get; set; }
        public string CuitTransporteTRM { get; set; }
        public decimal? PorcentajeSeguro { get; set; }
        public string DCBancos { get; set; }
        public DateTime? FechaEmbarqueAprox { get; set; }
        public DateTime? FechaArriboAprox { get; set; }
        public decimal? PorcentajeGiro { get; set; }
        public string MotivoDestSuspensiva { get; set; }
        public string AutorizDestSuspensiva { get; set; }
        public int PlazoAutorizacion { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public string FacilidadPago { get; set; }
        public DateTime? VencimientoEmbarque { get; set; }
        public string MarcaBultos { get; set; }
        public string NumeroBultos { get; set; }
        public string Via { get; set; }
        public string CuitTransporteBultos { get; set; }
        public string NombreTransporte { get; set; }
        public string Bandera { get; set; }
        public string CodigoBultos { get; set; }
        public string TipoBultos { get; set; }
        public decimal? PesoBultos { get; set; }
        public int CantidadBultosADespachar { get; set; }
        public string DespacharBultos { get; set; }
        public int CantidadDisponibleBultos { get; set; }
        public DateTime? FechaEmbarque { get; set; }
        public string DatoComprador { get; set; }
        public string NroTransInter { get; set; }
        public string CondicionVenta { get; set; }
        public decimal? DCKgNeto { get; set; }
        public string CodigoPaisFacturacion { get; set; }
        public string DomicilioEstampillado { get; set; }
        public bool? NoEnviarBultos { get; set; }
        /// <summary>
        /// Estado is non-nullable, so a new instance starts at the zero value of EstadoCaratula
        /// until it is assigned.
        /// </summary>
        public EstadoCaratula Estado { get; set; }
        public decimal TipoCambioDolar { get; set; }
        public string TipoOperacion { get; set; }
        public string DescripcionMercaderiaCaratula { get; set; }
        public string CodigoTipoOperacion { get; set; }
        public bool? PermitirModificarTipoOperacion { get; set; }                        
        public string VentaAlExterior { get; set; }
        public bool? PresenciaFacturas { get; set; }
        /// <summary>
        /// Facturas and the three lists after it start as null. Code that enumerates or adds to
        /// them must first check for null or assign a list.
        /// </summary>
        public List<string> Facturas { get; set; }
        /// <summary>
        /// Each CodigoProrrateo entry carries its own decimal Valor, so a header can hold a
        /// separate amount for each code.
        /// </summary>
        public List<CodigoProrrateo> CodigosProrrateo { get; set; }
        public List<InformacionComplementariaCaratula> InformacionComplementaria { get; set; }
        public List<ReferenciaCaratula> Referencias { get; set; }
        public int? VersionLiquidacion { get; set; }
        /// <summary>
        /// Each audit pair stores a numeric user id next to a display name. CreadoEl and
        /// ModificadoEl are non-nullable, so they read DateTime.MinValue if they are never set.
        /// </summary>
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        public bool? Importado { get; set; }
        public bool? BorrarSubitems { get; set; }
        /// <summary>
        /// These processing dates are nullable, so null means no date has been recorded for that
        /// step yet.
        /// </summary>
        public DateTime? FechaSolicitudArmadoItems { get; set; }
        public DateTime? FechaItemsArmados { get; set; }
        public DateTime? FechaEmisionFactura { get; set; }
        public DateTime? FechaGeneracionTxtRensatix { get; set; }
        public bool? Bloqueada { get; set; }
        public bool? FacturadoContable { get; set; }
        public string NroAnticipoContable { get; set; }
        public decimal? TotalAnticipoContable { get; set; }


    }
}
