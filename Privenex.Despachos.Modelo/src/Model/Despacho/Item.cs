/*
 * One item of a despacho, keyed by despacho number plus item number, holding valuation, quantity,
 * origin and tariff data. The Item_* classes in this document point back to it through the same
 * two key columns, followed by one of their own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.Model.Actualizaciones;
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;


namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Item
    {

        /// <summary>
        /// Composite key: Column(Order) puts NroDespacho first and NroItem second. Every Item_*
        /// class repeats this order in its own key, so the two must stay in step.
        /// </summary>
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        /// <summary>
        /// Navigation to the owning Despacho, matched through NroDespacho.
        /// </summary>
        public virtual Despacho Despacho { get; set; }
        /// <summary>
        /// NroItem is a string, so "1" and "01" are different keys.
        /// </summary>
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }

        public string PagoRegalias { get; set; }     
        public string CalidadDistintaStandar { get; set; }     
        /// <summary>
        /// Monetary and quantity fields here are nullable float, about seven significant digits, so
        /// a missing value stays null. CantidadCancelar further down is a nullable double instead.
        /// </summary>
        public float? InsumosImportadosConsumo { get; set; }     
        public float? InsumosImportadosTemporarios { get; set; }
        public float? CoeficienteDerechoInc { get; set; }
        public float? PrecioUnitario { get; set; }
        public float? BaseImponibleDol { get; set; }
        public float? BaseImponibleDiv { get; set; }
        public float? AjusteIncluir { get; set; }
        public float? AjusteDeducir { get; set; }
        public float? MontoFlete { get; set; }
        public float? MontoSeguro { get; set; }
        public float? MontoFobDol { get; set; }
        public float? MontoFobDiv { get; set; }
        public float? ValorDerechoEspecifico { get; set; }
        public float? CantidadEstadistica { get; set; }
        public string UnidadEstadistica { get; set; }
        public float? CantidadDeclarada { get; set; }
        public string UnidadDeclarada { get; set; }
        public string PaisProcedencia { get; set; }
        public string PaisOrigen { get; set; }
        public float? PesoNetoKgr { get; set; }
        public string EstadoMercaderia { get; set; }
        public string ExistenciaSubitem { get; set; }
        /// <summary>
        /// FechaImponible is kept as a string, not a DateTime, so nothing parses or checks it here.
        /// </summary>
        public string FechaImponible { get; set; }
        public string PosicionArancelaria { get; set; }
        public string TipoItem { get; set; }
        public string CantidadEspecifica { get; set; }
        public string PrecioOficialDOL { get; set; }
        public string CodigoAcuerdo { get; set; }
        public string NroItemCancelar { get; set; }
        public string DeclaracionCancelar { get; set; }
        public string Autoliquidacion { get; set; }
        public string UnidadEspecifica { get; set; }
        public string PosicionGatNaladisa { get; set; }
        public string IdentificadorPropio { get; set; }
        public string CodigoProducto { get; set; }
        public string ReferenciaAutoLiquidacion { get; set; }
        public string Ventajas { get; set; }
        public bool? TieneCertificadoOrigen { get; set; }
        public double? CantidadCancelar { get; set; }
        public string UnidadPrecioOficial { get; set; }
        /// <summary>
        /// CoeficienteExportacion and MontoDisponibleCancelar are non-nullable doubles, so unlike
        /// the fields above they read 0 when unset.
        /// </summary>
        public double CoeficienteExportacion { get; set; }
        public double MontoDisponibleCancelar { get; set; }
        public DateTime? TransferidoDespacho { get; set; }
        public string PosicionArancelariaCancelada { get; set; }

        /// <summary>
        /// NotMapped keeps DJAI out of the table. It exists only in memory and is neither loaded
        /// nor saved with the row.
        /// </summary>
        [NotMapped]
        public string DJAI { get; set; }
    }
}
