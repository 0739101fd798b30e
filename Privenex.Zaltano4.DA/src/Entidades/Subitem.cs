/*
 * Holds one subitem row keyed by customer number, company, folder and its own Id. It carries
 * catalogue and article references, tariff position, declared, statistical and specific-duty
 * quantities, prices, origin, weights, and who created and last changed it. It only carries
 * values; no member computes anything.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Zaltano4.Entidades
{
    public class Subitem
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string IdCatalogo { get; set; }
        public string IdArticulo { get; set; }
        /// <summary>
        /// Orden is a plain int here, so an unset order reads as 0, whereas SubitemAgrupado keeps
        /// Orden nullable.
        /// </summary>
        public int Orden { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionRensatix { get; set; }
        public string Ncm { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public string Naladisa { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal CantidadEstadistica { get; set; }
        public string CodigoUnidadDerEspecifico { get; set; }
        public decimal CantidadDerEspecifico { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal TotalFob { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public string Sufijos { get; set; }
        public decimal KgBruto { get; set; }
        public decimal KgNeto { get; set; }
        public decimal KgNetoUnitario { get; set; }
        public string Filler { get; set; }
        public string CodigoProrrateo { get; set; }
        public decimal InsumosAConsumo { get; set; }
        public decimal InsumosTemporales { get; set; }
        /// <summary>
        /// BienUso is nullable, so null stays distinct from false; SubitemAgrupado holds a plain
        /// bool instead.
        /// </summary>
        public bool? BienUso { get; set; }
        public string CertificadoOrigen { get; set; }
        public string Otros { get; set; }
        public string CodigoCIP { get; set; }
        public string TipoItem { get; set; }
        public string ItemAsociado { get; set; }
        public string CodigoEAN { get; set; }

        /// <summary>
        /// Both adjustments are nullable, so null means no value was given, which is not the same
        /// as zero.
        /// </summary>
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public string NroFactura { get; set; }
        public string Lista { get; set; }
        public string CodigoAfip { get; set; }

        /// <summary>
        /// Audit fields hold the user number, name and timestamp for creation and for the last
        /// change. A DateTime that is never set reads as DateTime.MinValue.
        /// </summary>
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
