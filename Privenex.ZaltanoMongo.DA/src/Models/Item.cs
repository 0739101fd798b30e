namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Item
    {
        public string CaratulaId { get; set; }
        public string Carpeta { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public int NroItem { get; set; }
        public int? NroItemAsociado { get; set; }
        public string IdArticulo { get; set; }
        public int? Orden { get; set; }
        public string Descripcion { get; set; }
        public string Ncm { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public string Naladisa { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal CantidadEstadistica { get; set; }
        public decimal CantidadDerEspecifico { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal TotalFob { get; set; }
        public decimal TotalFob_DOL { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public decimal KgBruto { get; set; }
        public decimal KgNeto { get; set; }
        public string Filler { get; set; }
        public string CodigoProrrateo { get; set; }
        public decimal InsumosAConsumo { get; set; }
        public decimal InsumosTemporales { get; set; }
        public bool BienUso { get; set; }
        public string CodigoEAN { get; set; }
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteIncluir_DOL { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public decimal? AjusteDeducir_DOL { get; set; }
        public decimal? Flete { get; set; }
        public decimal? Flete_DOL { get; set; }
        public decimal? Seguro { get; set; }
        public decimal? Seguro_DOL { get; set; }
        public string TipoItem { get; set; }
        public string Lista { get; set; }
        public bool? Regalias { get; set; }
        public bool? Standard { get; set; }
        public decimal CoeficienteExpo { get; set; }
        public bool CalcularMultas { get; set; }
        public bool CalcularImpuestosInternos { get; set; }
        public bool? PaisCooperanteAnticipoGanancias { get; set; }
        public bool? CalcularRegimenMineria { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? BaseIva { get; set; }
        public int? AnexoSYDELIA { get; set; }
        public string CodigoAfip { get; set; }
    }
}
