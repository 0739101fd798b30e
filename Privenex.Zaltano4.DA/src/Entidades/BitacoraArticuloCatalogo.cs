/*
 * Log entry that stores a snapshot of an article catalog record. It also records who made the
 * change, when, from which external user and machine, and which kind of change (TipoABM) it was.
 * Its fields largely mirror ArticuloCatalogo, with some differences. The unit weight is KgUnitario
 * rather than KgNetoUnitario. There are no Presentacion, SufijoABAI, SufijoAS, SufijoZA to
 * SufijoZC or SufijosParcial fields. Copying between the two classes must map or drop these by
 * hand.
 */
using System;
using System.Collections.Generic;
using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4.Entidades
{
    public class BitacoraArticuloCatalogo
    {
        public string Id { get; set; }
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
        public bool? Lapi { get; set; }
        public decimal? KgNeto { get; set; }
        public decimal? Fob { get; set; }
        public string Filler { get; set; }
        public string Otros { get; set; }

        /// <summary>
        /// Named KgUnitario here, whereas the catalog entity has KgNetoUnitario instead.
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
        public string ValorPaisOrigenExcel { get; set; }
        public string ValorUnidadExcel { get; set; }
        public string ValorEstadoMercaderiaExcel { get; set; }
        /// <summary>
        /// UsuarioId, NombreUsuario and Fecha take the place of the separate created and modified
        /// audit pairs that ArticuloCatalogo carries.
        /// </summary>
        public int UsuarioId { get; set; }
        public string NombreUsuario { get; set; }
        public DateTime Fecha { get; set; }
        /// <summary>
        /// UsuarioExterno and PCExterno are free strings with no link to UsuarioId.
        /// </summary>
        public string UsuarioExterno { get; set; }
        public string PCExterno { get; set; }
        /// <summary>
        /// On a fresh instance, Tipo holds the zero value of the TipoABM enum until it is set.
        /// </summary>
        public TipoABM Tipo { get; set; }
    }
}
