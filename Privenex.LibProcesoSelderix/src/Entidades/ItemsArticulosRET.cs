/*
 * Holds one declared article row of a dispatch as plain auto-properties with no logic or
 * validation, so unset strings stay null and unset decimals read as zero, which cannot be told
 * apart from a real zero amount.
 */
namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ItemsArticulosRET
    {
        public string IDN_DESPACHO { get; set; }
        public string NRO_ITEM { get; set; }
        public decimal CANTIDAD_DECLARADA { get; set; }
        public string DECLARACION_A_CANCELAR { get; set; }
        public string NRO_ITEM_A_CANCELAR { get; set; }
        public string PAIS_ORIGEN { get; set; }
        public string PAIS_PROCEDENCIA { get; set; }
        public string POSICION_ARANCELARIA { get; set; }
        public string UNIDAD_DECLARADA { get; set; }
        public decimal PRECIO_UNITARIO { get; set; }
        public decimal MONTO_FOB_DOL { get; set; }
        public decimal MONTO_FOB_DIV { get; set; }
        public string ESTADO_MERCADERIA { get; set; }
        public decimal PESO_NETO_KGR { get; set; }
        public decimal MONTO_FLETE { get; set; }
        public decimal MONTO_SEGURO { get; set; }
        public decimal AJUSTE_A_DEDUCIR { get; set; }
        public decimal AJUSTE_A_INCLUIR { get; set; }
        public decimal CANTIDAD_ESTADISTICA { get; set; }
        public string UNIDAD_ESTADISTICA { get; set; }
        public decimal BASE_IMPONIBLE_DOL { get; set; }
        public decimal BASE_IMPONIBLE_DIV { get; set; }
        /// <summary>
        /// The three Desc properties sit beside the code properties UNIDAD_DECLARADA, PAIS_ORIGEN
        /// and PAIS_PROCEDENCIA, and nothing here keeps them consistent with those codes.
        /// </summary>
        public string DescUnidadDeclarada { get; set; }
        public string DescPaisOrigen { get; set; }
        public string DescPaisProcedencia { get; set; } 
    }
}
