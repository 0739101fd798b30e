using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Catalog article. Only CodigoCatalogo and CodigoArticulo are Required, so every other field
    /// may be null. The record is scoped by NroClientePrivenex.
    /// </summary>
    public class ArticuloCatalogo : IArticuloSufijosParcial
    {
        public int NroClientePrivenex { get; set; }

        [Required]
        public string CodigoCatalogo { get; set; }

        [Required]
        public string CodigoArticulo { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        /// <summary>
        /// Null means no price, which is different from zero.
        /// </summary>
        public decimal? PrecioUnitario { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public string Sufijos { get; set; }

        public string Descripcion { get; set; }

        public string BienUso { get; set; }

        public string CodigoProrrateo { get; set; }

        public decimal? InsumosAConsumo { get; set; }

        public decimal? InsumosTemporales { get; set; }

        public string Cancelaciones { get; set; }

        public decimal? CantidadCancelaciones { get; set; }

        public string CancelacionNroItem { get; set; }

        public string CancelacionNroSubitem { get; set; }

        public string DerechoEspecifico { get; set; }

        public decimal? ValorDerechoEspecifico { get; set; }

        public bool? Lapi { get; set; }

        public decimal? KgNeto { get; set; }

        public decimal? Fob { get; set; }

        public string Filler { get; set; }

        public string Otros { get; set; }

        /// <summary>
        /// Ver bien qué significa este campo antes de precargarlo con la carga masiva del catálogo.
        /// No es "KG Neto", pues significaría que se podría preguntar qué anticipo se hizo con este
        /// artículo y que preste atención al [KG=...4;2] del <see cref="ArticuloSufijo.Texto"/>, porque
        /// el <see cref="ArticuloSufijo.Cantidad"/> se lo calcula con este KG. Además la pantalla del
        /// artículo muestra bien en un lado el KG Neto.
        /// </summary>
        public decimal? KgUnitario { get; set; }

        public string ONCAACategoria { get; set; }

        public string ONCAACortes { get; set; }

        public string Estado { get; set; }

        public string CodigoPaisProcedencia { get; set; }

        public string Naladisa { get; set; }

        public string DescripcionRensatix { get; set; }

        public List<string> Observaciones { get; set; }

        public string IdNormasOrigenNCM { get; set; }

        public string IdNormasOrigenNaladisa { get; set; }

        public string Marca { get; set; }

        public string Modelo { get; set; }

        public string DJCP { get; set; }

        public bool? CertificadoOrigen { get; set; }

        public List<VentajaArticulo> Ventajas { get; set; }

        public List<InformacionComplementariaArticulo> InformacionComplementaria { get; set; }

        public List<string> IdsIntervencion { get; set; }

        public string Presentacion { get; set; }

        public string SufijoABAI { get; set; }

        public string SufijoAS { get; set; }

        /// <summary>
        /// ZA, ZB and ZC are nullable ints; null means the suffix is absent, which is different
        /// from 0.
        /// </summary>
        public int? SufijoZA { get; set; }

        public int? SufijoZB { get; set; }

        public int? SufijoZC { get; set; }

        /// <summary>
        /// BsonIgnore: computed or filled at runtime and never stored in MongoDB, so it is always
        /// null right after a read.
        /// </summary>
        [BsonIgnore]
        public string SufijosParcial { get; set; }

        /// <summary>
        /// Explicit interface implementation, so the code reads as CodigoArticulo only through
        /// IArticuloSufijosParcial.
        /// </summary>
        string IArticuloSufijosParcial.Codigo => CodigoArticulo;

        /// <summary>
        /// Also BsonIgnore, so it does not survive a save and reload. It is a string, not a date.
        /// </summary>
        [BsonIgnore]
        public string FechaVencimiento { get; set; }

        /// <summary>
        /// Raw spreadsheet values are kept beside the codes, so the input text can still be seen
        /// when a code was not resolved.
        /// </summary>
        public string ValorPaisOrigenExcel { get; set; }

        public string ValorUnidadExcel { get; set; }

        public string ValorEstadoMercaderiaExcel { get; set; }

        /// <summary>
        /// Internal user ids are non-nullable ints. The Externo fields record creators and editors
        /// from outside, together with their PC.
        /// </summary>
        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }

        public string CreadoPorExterno { get; set; }

        public string PCCreadoPorExterno { get; set; }

        public string ModificadoPorExterno { get; set; }

        public string PCModificadoPorExterno { get; set; }
    }
}
