/*
 * Holds one article row from an Excel process: identification, customs codes, quantities, weights,
 * values, dates, suffixes and audit fields. It exposes the partial-suffix members through
 * IArticuloSufijosParcial. All members are auto-properties with no logic, so any uppercasing or
 * punctuation removal noted beside a field must happen before the value is assigned; this class
 * stores whatever it is given.
 */
using System;
using Privenex.Util.Ale;
using AutoMapper;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ArticuloProcesoExcel : IArticuloSufijosParcial
    {
        public int NroClientePrivenex { get; set; } //IDENT_PRIVENEX
        public string EmpresaId { get; set; } //IDENT_CLIENTE -> toUpper
        public string Carpeta { get; set; } //CARPETA -> toUpper
        
        public int LineaNro { get; set; } //IDENT_NRO_LINEA
        public string Codigo { get; set; } //COD_ARTICULO -> toUpper
        public string CatalogoId { get; set; } //COD_CATALOGO -> toUpper
        public string FacturaNro { get; set; } //FACTURA_NRO
        public string Descripcion { get; set; } //DESCRIPCION -> toUpper
        public string CodigoUnidadDeclarada { get; set; } //COD_UNIDAD_DECL -> toUpper
        public string CodigoUnidadEstadistica { get; set; } //COD_UNIDAD_ESTADISTICA -> toUpper
        /// <summary>
        /// Non-nullable decimals such as PrecioUnitario, FobTotal and the weights read as 0 when
        /// never set, so a missing value and a real zero look the same here.
        /// </summary>
        public decimal PrecioUnitario { get; set; } //PRECIO_UNITARIO
        public decimal FobTotal { get; set; } //FOB_TOTAL
        public string CodigoPaisOrigen { get; set; } //COD_PAIS_ORIGEN -> toUpper
        public string CodigoPaisProcedencia { get; set; } //COD_PAIS_PROCEDENCIA -> toUpper
        public decimal KgNeto { get; set; } //KG_NETO_TOTAL
        public decimal KgNetoUnitario { get; set; } //KG_NETO_UNITARIO
        public string NCM { get; set; } //NCM -> Remueve caracteres de puntacion
        /// <summary>
        /// When never assigned, an enum-typed state holds the enum's value 0.
        /// </summary>
        public EstadoNcmArticuloProcesoExcel EstadoNCM { get; set; } //ESTADO_NCM
        public string NCMCatalogo { get; set; } //NCM -> Remueve caracteres de puntacion
        public decimal CantidadDeclarada { get; set; } //CANTIDAD_DECLARADA
        public decimal CantidadEstadistica { get; set; } //CANTIDAD_ESTADISTICA
        public string CodigoUnidadEspecifica { get; set; } //COD_UNIDADES_ESPECIFICAS
        /// <summary>
        /// Unlike the declared and statistical quantities, this is nullable, so a missing specific
        /// quantity stays null instead of 0.
        /// </summary>
        public decimal? CantidadEspecifica { get; set; } //CANTIDAD_ESPECIFICA
        public string Sufijos { get; set; } //(SBP+SBO +....) -> toUpper

        public string DescripcionRensatix { get; set; } //DESC_RENSATIX -> toUpper
        public string Marca { get; set; } //MARCA
        public string Modelo { get; set; } //MODELO
        /// <summary>
        /// FechaVencimiento is kept as text, while the shipping and arrival dates are nullable
        /// DateTime values.
        /// </summary>
        public string FechaVencimiento { get; set; } //FECHA_VENC
        public string Presentacion { get; set; } //PRESENTACION
        public DateTime? FechaEmbarque { get; set; } //FECHA_EMBARQUE
        public DateTime? FechaArribo { get; set; } //FECHA_ARRIBO
        public EstadoArticuloProcesoExcel EstadoArticulo { get; set; } //ESTADO
        public string Filler { get; set; } //"FILLER",
        public string DJCP { get; set; } //"DJCP",
        public decimal InsumosAConsumo { get; set; } //"INSUMOS_A_CONSUMO",
        public decimal InsumosTemporales { get; set; } //"INSUMOS_TEMPORALES",
        public decimal? AjusteIncluir { get; set; } //"AJUSTE_INCLUIR"
        public decimal? AjusteDeducir { get; set; } //"AJUSTE_DEDUCIR"
        public string EstadoMercaderia { get; set; } //"ESTADO_MERCADERIA"
        public string Otros { get; set; } //"OTROS"
        /// <summary>
        /// These four strings are independent of the coded country, unit and goods-state fields
        /// beside them; setting one does not change its coded counterpart.
        /// </summary>
        public string ValorPaisOrigenExcel { get; set; }
        public string ValorPaisProcedenciaExcel { get; set; }
        public string ValorUnidadDeclaradaExcel { get; set; }
        public string ValorEstadoMercaderiaExcel { get; set; }

        #region Agregar Sufijos

        public string SufijoABAI { get; set; }
        public string SufijoAS { get; set; }
        /// <summary>
        /// Nullable ints, so an absent ZA, ZB or ZC suffix is null rather than 0.
        /// </summary>
        public int? SufijoZA { get; set; }
        public int? SufijoZB { get; set; }
        public int? SufijoZC { get; set; }
        #endregion
        #region CAMPOS DE ABM
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        /// <summary>
        /// CreadoEl and ModificadoEl are non-nullable, so unset audit dates read as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        #endregion
        /// <summary>
        /// This flag has three distinct states (null, true and false) and sits beside the
        /// SufijosParcial text.
        /// </summary>
        public bool? SufijosCompletoSeleccionado { get; set; }
        public string SufijosParcial { get; set; }
    }
}
