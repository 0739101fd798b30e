/*
 * Holds one article of a customer's catalog as a flat set of settable properties, with no logic of
 * its own. Tariff data such as Ncm, Naladisa, the unit, the country codes and the goods-state code
 * sits beside nullable amounts, where null leaves a value unset rather than zero. Lists carry
 * observations, advantages, complementary information and intervention ids. No constructor or
 * initializer sets them, so they start out null. Audit fields record who created and who last
 * changed the record.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class ArticuloCatalogo
    {
        public int NroClientePrivenex { get; set; }
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string Ncm { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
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
        public decimal? KgNetoUnitario { get; set; }
        /// <summary>
        /// Lapi is a nullable bool, so it has three states: true, false and null for not given.
        /// </summary>
        public bool? Lapi { get; set; }
        public decimal? KgNeto { get; set; }
        public decimal? Fob { get; set; }
        public string Filler { get; set; }
        public string Otros { get; set; }
        
        public string ONCAACategoria { get; set; }
        public string ONCAACortes { get; set; }
        public string Estado { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string Naladisa { get; set; }
        public string DescripcionRensatix { get; set; }
        /// <summary>
        /// Observaciones, Ventajas, InformacionComplementaria and IdsIntervencion are null until a
        /// caller assigns them, so readers must check before iterating.
        /// </summary>
        public List<string> Observaciones { get; set; }
        public string IdNormasOrigenNCM { get; set; }
        public string IdNormasOrigenNaladisa { get; set; }
        public string DJCP { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public bool? CertificadoOrigen { get; set; }
        public List<VentajaArticulo> Ventajas { get; set; }
        public List<InformacionComplementariaArticulo> InformacionComplementaria { get; set; }
        public List<string> IdsIntervencion { get; set; }
        public string Presentacion { get; set; }
        public string SufijoABAI { get; set; }
        public string SufijoAS { get; set; }
        /// <summary>
        /// SufijoZA, SufijoZB and SufijoZC are nullable ints, while the other suffix fields are
        /// strings, so these three cannot hold free text.
        /// </summary>
        public int? SufijoZA { get; set; }
        public int? SufijoZB { get; set; }
        public int? SufijoZC { get; set; }
        public string SufijosParcial { get; set; }

        /// <summary>
        /// These three string fields sit beside CodigoPaisOrigen, CodigoUnidadDeclarada and
        /// CodigoEstadoMercaderia. Nothing in the class links each pair, so callers must keep them
        /// in step.
        /// </summary>
        public string ValorPaisOrigenExcel { get; set; }
        public string ValorUnidadExcel { get; set; }
        public string ValorEstadoMercaderiaExcel { get; set; }
        
        /// <summary>
        /// CreadoPor and ModificadoPor are plain ints and the dates are non-nullable, so an unset
        /// record reads 0 and DateTime.MinValue, and nothing here tells that apart from real data.
        /// </summary>
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
