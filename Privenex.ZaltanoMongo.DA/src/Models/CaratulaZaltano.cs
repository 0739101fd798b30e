using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
	// Caratula
	public class CaratulaZaltano
	{
		#region Claves

		/// <summary>
		/// Id de Mongo
		/// </summary>
		[BsonId]
		[BsonRepresentation(BsonType.ObjectId)]
		[BsonIgnoreIfDefault]
		public string Id { get; set; }

		/// <summary>
		/// Número de Cliente privenex
		/// </summary>
		public int NroClientePrivenex { get; set; }

		/// <summary>
		/// Código de la empresa del usario
		/// </summary>
		[Required]public string EmpresaId { get; set; }

		/// <summary>
		/// Identificador de la carpeta que se desea obtener“
		/// </summary>
		[Required]public string Carpeta { get; set; }

		#endregion

		/// <summary>
		/// Subregime and customs office codes are stored as plain strings, so nothing in this model
		/// checks them against the code lists.
		/// </summary>
		public string CodigoSubregimen { get; set; }
		public string CodigoAduana { get; set; }
		public string CodigoAduanaSalida { get; set; }

		/// <summary>
		/// DATOS DE LA CARATULA
		/// </summary>
		public string CodigoPaisDestino { get; set; }
		/// <summary>
		/// Country of origin of the shipment; the destination country can be overridden separately
		/// through ForzarPaisDestino.
		/// </summary>
		public string CodigoPaisProcedencia { get; set; }
		/// <summary>
		/// Tax ids are kept as strings, so leading zeros and any formatting survive as entered.
		/// </summary>
		public string CuitImportador { get; set; }
		public string DescripcionImportador { get; set; }
		public string CuitDespachante { get; set; }
		public string DescripcionDespachante { get; set; }
		/// <summary>
		/// Total FOB en U$S
		/// </summary>
		[Range(0, double.MaxValue)]
		public decimal TotalFob { get; set; }

		/// <summary>
		/// Código de la divisa FOB
		/// </summary>
		public string CodigoDivisaFob { get; set; }
		/// <summary>
		/// Tipo de cambio moneda FOB
		/// </summary>
		public decimal TipoCambioFob { get; set; }

		/// <summary>
		/// Monto de flete en la moneda indicada
		/// </summary>
		[Range(0, double.MaxValue)]
		public decimal Flete { get; set; }
		/// <summary>
		/// Código de la divisa del flete
		/// </summary>
		public string CodigoDivisaFlete { get; set; }
		/// <summary>
		/// Tipo de cambio moneda flete
		/// </summary>
		public decimal TipoCambioFlete { get; set; }
		/// <summary>
		/// Monto del seguro en la moneda indicada
		/// </summary>
		[Range(0, double.MaxValue)]
		public decimal Seguro { get; set; }
		/// <summary>
		/// código de la divisa del seguro
		/// </summary>
		public string CodigoDivisaSeguro { get; set; }
		/// <summary>
		/// Tipo de cambio del seguro
		/// </summary>
		public decimal? TipoCambioSeguro { get; set; }

		/// <summary>
		/// Gastos o ajustes anteriores al FOB
		/// </summary>
		public decimal? GastosAnterioresFob { get; set; }
		/// <summary>
		/// Gastos o ajustes Posteriores al FOB
		/// </summary>
		public decimal? GastosPosterioresFob { get; set; }

		/// <summary>
		/// Detalle del ajuste que aparece nota “E” del formulario 779/L
		/// </summary>
		public string Anexo { get; set; }

		/// <summary>
		/// Código del vendedor
		/// </summary>
		public string CodigoVendedor { get; set; }
		/// <summary>
		/// Nombre del vendedor
		/// </summary>
		public string DescripcionVendedor { get; set; }

		/// <summary>
		/// Gastos o ajustes anteriores al FOB
		/// </summary>
		public decimal? AjusteFob { get; set; }
		/// <summary>
		/// Importe a sumar de Ajustes
		/// </summary>
		public decimal? AjusteIncluir { get; set; }
		/// <summary>
		/// Importe a restar Ajustes
		/// </summary>
		public decimal? AjusteDeducir { get; set; }

		/// <summary>
		/// Prorrateo Kilos/Items garantizados
		/// </summary>
		public decimal? ProrrateoKgNeto { get; set; }

		/// <summary>
		/// Pagos de comisiones en el exterior
		/// </summary>
		public decimal? ComisionesExterior { get; set; }

		/// <summary>
		/// Fecha de embarque DJAI del manifiego
		/// </summary>
		public DateTime? FechaEmbarqueDJAI { get; set; }
		/// <summary>
		/// Fecha de arribo DJAI del manifiego
		/// </summary>
		public DateTime? FechaArriboDJAI { get; set; }

		/// <summary>
		/// When this is true, DescripcionMercaderia is the value meant to be used; null and false
		/// behave alike wherever code tests it with == true.
		/// </summary>
		public bool? ForzarDescripcionMercaderia { get; set; }
		public string DescripcionMercaderia { get; set; }

		/// <summary>
		/// Cuando el cliente sabe que la importación la va a pagar con una operación asociada pero no tiene el VEP por eso 
		/// carga el numero de giro/rectificativa en el campo Otro giro/Div. Desde esta caratula se envía un TXT (SimiCarrito) 
		/// para agregar la información del GD , encuadre y cambio en la operacion asociada
		/// </summary>
		public string OtroGiroDivisas { get; set; }

		/// <summary>
		/// Each Forzar flag in this block pairs with the code field that follows it, and that code
		/// only matters when the flag is set.
		/// </summary>
		public string TerceroCuit { get; set; }
		public bool? ForzarEstadoMercaderia { get; set; }
		public string CodigoEstadoMercaderia { get; set; }
		public bool? ForzarPaisOrigen { get; set; }
		public string CodigoPaisOrigen { get; set; }
		public bool? ForzarPaisDestino { get; set; }
		public string CodigoPaisDestinoAForzar { get; set; }

		/// <summary>
		/// Nullable flags leave the field out of the stored data until a value is assigned, so
		/// older documents read back as null.
		/// </summary>
		public bool? ForzarStandard { get; set; }
		public bool? ForzarRegalias { get; set; }

		/// <summary>
		/// IVA and income tax options are free text with no enum, so the values depend on the
		/// calling code.
		/// </summary>
		public string OpcionesIVA { get; set; }
		public string OpcionesGanancias { get; set; }

		/// <summary>
		/// Identifier from an outside system, stored as a plain string with no uniqueness rule
		/// enforced here.
		/// </summary>
		public string IdentificadorExterno { get; set; }

		public string CuitTransporteTRM { get; set; }
		public string VentaAlExterior { get; set; }

		/// <summary>
		/// PorcentajeSeguro is kept apart from Seguro; nothing in this class works one out from the
		/// other.
		/// </summary>
		public bool? PresenciaFacturas { get; set; }
		public decimal? PorcentajeSeguro { get; set; }

		public string DCBancos { get; set; }
		public DateTime? FechaEmbarqueAprox { get; set; }
		public DateTime? FechaArriboAprox { get; set; }
		public DateTime? FechaGiro { get; set; }
		/// <summary>
		/// OtroGiroDiv sits alongside OtroGiroDivisas above, and the two are separate stored
		/// fields.
		/// </summary>
		public string OtroGiroDiv { get; set; }
		public int? SIMIPlazoGiro { get; set; }
		public decimal? PorcentajeGiro { get; set; }
		/// <summary>
		/// Unlike the nullable amounts around it, this defaults to 0 when it is missing.
		/// </summary>
		public decimal MontoGiradoDOL { get; set; }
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
		/// <summary>
		/// Package counts are non-nullable ints, so an unset value reads as 0 and can't be told
		/// apart from a real zero.
		/// </summary>
		public int CantidadBultosADespachar { get; set; }
		public string DespacharBultos { get; set; }
		public int CantidadDisponibleBultos { get; set; }

		public DateTime? FechaEmbarque { get; set; }
		public string DatoComprador { get; set; }
		public string NroTransInter { get; set; }
		public string CondicionVenta { get; set; }
		public string DepositoAlmacenamiento { get; set; }
		public decimal? DCKgNeto { get; set; }

		public string CodigoPaisFacturacion { get; set; }
		/// <summary>
		/// Non-nullable, so a missing exchange rate becomes 0; anything dividing by it must guard
		/// against zero.
		/// </summary>
		public decimal TipoCambioDolar { get; set; }

		public string DomicilioEstampillado { get; set; }
		public bool? NoEnviarBultos { get; set; }

		/// <summary>
		/// Estado Actual para determinar si ya está aprobada la caratula o todavía está pendiente
		/// </summary>
		public EstadoCaratula Estado { get; set; }

		/// <summary>
		/// Versión SIASE u otro sistema de liquidación al que se realizó la conexión.
		/// </summary>
		public int? VersionLiquidacion { get; set; }

		/// <summary>
		/// Lists may be null in older documents, so callers should check them before enumerating.
		/// </summary>
		public List<string> Facturas { get; set; }
		public List<CodigoProrrateo> CodigosProrrateo { get; set; }
		public List<InformacionComplementariaCaratula> InformacionComplementaria { get; set; }
		public List<ReferenciaCaratula> Referencias { get; set; }



		#region datos locales del sistema

		/// <summary>
		/// Creado por. Usuario del sistema
		/// </summary>
		public int CreadoPor { get; set; }
		/// <summary>
		/// The user's name is copied alongside the numeric id so it can be shown without a lookup.
		/// </summary>
		public string NombreCreadoPor { get; set; }
		/// <summary>
		/// Fecha de creación del registro.
		/// </summary>
		public DateTime CreadoEl { get; set; }

		/// <summary>
		/// Usuario del sistema que modifica. Modificado por.
		/// </summary>
		public int ModificadoPor { get; set; }
		public string NombreModificadoPor { get; set; }
		/// <summary>
		/// Fecha de modificación del registro.
		/// </summary>
		public DateTime ModificadoEl { get; set; }

		/// <summary>
		/// Indicador de si esta caratula es originada en Zaltano (false) o desde el DataImport (true)
		/// </summary>
		public bool? Importado { get; set; }

		/// <summary>
		/// Código del Tipo de operación del cliente
		/// </summary>
		public string CodigoTipoOperacion { get; set; }
		/// <summary>
		/// Descripción del tipo operación del cliente
		/// </summary>
		public string TipoOperacion { get; set; }

		/// <summary>
		/// Descripción de la mercadería en la caratula, similar al campo Descripción Mercadería / Forzar Descripción pero que es 
		/// completado por el flujo que usa envío y recepción de históricos.
		/// </summary>
		public string DescripcionMercaderiaCaratula { get; set; }
		
		/// <summary>
		/// Bandera que permite cambiar el tipo de operación de la carátula si ya tiene un setup cargado
		/// </summary>
		public bool? PermitirModificarTipoOperacion { get; set; } 

		/// <summary>
		/// Numero de packing list de la carpeta (ZaltanoMongoService.GenerarNumeroPackingList).
		/// </summary>
		public int? numeroPackingList { get; set; }

		/// <summary>
		/// These milestone dates stay null until each step happens, so null means the step is still
		/// pending.
		/// </summary>
		public DateTime? FechaSolicitudArmadoItems { get; set; }
		public DateTime? FechaItemsArmados { get; set; }
		public DateTime? FechaEmisionFactura { get; set; }
		public DateTime? FechaGeneracionTxtRensatix { get; set; }
		/// <summary>
		/// Bloqueada is nullable, so null and false both count as not locked.
		/// </summary>
		public bool? Bloqueada { get; set; }
		public bool? FacturadoContable { get; set; }
		public string NroAnticipoContable { get; set; }
		public decimal? TotalAnticipoContable { get; set; }
		#endregion
	}
}
