/*
 * Holds one declaration item as a flat set of strings with no XML attributes; DespachoRET gathers
 * these under one CaratulaRET. Most properties mirror ArticulosRET's attributes under PascalCase
 * names. UnidadEstadistica has no counterpart there, while PRECIO_OFICIAL_DOL, CODIGO_ACUERDO and
 * the two cancellation fields have no counterpart here.
 */
namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Item del despacho
    /// </summary>
    public class ItemRET
    {
        public string PagoRegalias { get; set; }
        public string CalidadDistintaStandar { get; set; }
        public string InsumosImportadosConsumo { get; set; }
        public string InsumosImportadosTemporarios { get; set; }
        public string CoeficienteDerechoInc { get; set; }
        public string PrecioUnitario { get; set; }
        public string BaseImponibleDol { get; set; }
        public string BaseImponibleDiv { get; set; }
        public string AjusteIncluir { get; set; }
        public string AjusteDeducir { get; set; }
        public string MontoFlete { get; set; }
        public string MontoSeguro { get; set; }
        public string MontoFobDol { get; set; }
        public string MontoFobDiv { get; set; }
        public string ValorDerechoEspecifico { get; set; }
        public string CantidadEstadistica { get; set; }
        public string UnidadEstadistica { get; set; }
        public string CantidadDeclarada { get; set; }
        public string UnidadDeclarada { get; set; }
        public string PaisProcedencia { get; set; }
        public string PaisOrigen { get; set; }
        public string PesoNetoKgr { get; set; }
        public string EstadoMercaderia { get; set; }
        public string ExistenciaSubItem { get; set; }
        public string FechaImponible { get; set; }
        public string PosicionArancelaria { get; set; }
        public string TipoItem { get; set; }
        public string NroItem { get; set; }
        /// <summary>
        /// Subitems, Ventajas and InformacionComplementaria are single strings, whereas
        /// ArticulosRET keeps them as lists of typed records, so an entry's separate fields are not
        /// modelled here.
        /// </summary>
        public string Subitems { get; set; }
        public string Ventajas { get; set; }
        public string InformacionComplementaria { get; set; }
    }
}
