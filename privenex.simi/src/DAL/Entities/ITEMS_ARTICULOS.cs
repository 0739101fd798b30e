/*
 * Data holders for one customs declaration item (ITEMS_ARTICULOS) and its sub-items, where every
 * field is a private backing field exposed through a get/set property. The class does no
 * validation, conversion or calculation: each property returns exactly what was last assigned to
 * it. Unassigned strings read as null, unassigned decimals as 0m and the int ID as 0, so a reader
 * cannot tell a missing amount from a real zero. Text fields keep their values as given, and
 * amounts use decimal, so assigned values are stored as exact base-10 numbers without binary
 * rounding.
 */
namespace privenex.simi.DAL.Entities
{
    public class ITEMS_ARTICULOS
    {
        /// <summary>
        /// NRO_ITEM is text, not a number, so "2" and "02" are different values, and sorting on it
        /// is textual: "10" comes before "9".
        /// </summary>
        private string _NRO_ITEM;
        public string NRO_ITEM { get { return _NRO_ITEM; } set { _NRO_ITEM = value; } }

        private string _TIPO_ITEM;
        public string TIPO_ITEM { get { return _TIPO_ITEM; } set { _TIPO_ITEM = value; } }

        private string _POSICION_ARANCELARIA;
        public string POSICION_ARANCELARIA { get { return _POSICION_ARANCELARIA; } set { _POSICION_ARANCELARIA = value; } }

        private System.DateTime _FECHA_IMPONIBLE;

        /// <summary>
        /// EXISTENCIA_SUBITEM is a free string; nothing in this class keeps it in step with any
        /// ITEMS_SUBITEMS objects that exist for the same item.
        /// </summary>
        private string _EXISTENCIA_SUBITEM;
        public string EXISTENCIA_SUBITEM { get { return _EXISTENCIA_SUBITEM; } set { _EXISTENCIA_SUBITEM = value; } }

        private string _ESTADO_MERCADERIA;
        public string ESTADO_MERCADERIA { get { return _ESTADO_MERCADERIA; } set { _ESTADO_MERCADERIA = value; } }

        /// <summary>
        /// Like every decimal property here, PESO_NETO_KGR starts at 0m, so an item whose weight
        /// was never set looks the same as one declared with zero weight.
        /// </summary>
        private decimal _PESO_NETO_KGR;
        public decimal PESO_NETO_KGR { get { return _PESO_NETO_KGR; } set { _PESO_NETO_KGR = value; } }

        private string _PAIS_ORIGEN;
        public string PAIS_ORIGEN { get { return _PAIS_ORIGEN; } set { _PAIS_ORIGEN = value; } }

        private string _PAIS_PROCEDENCIA;
        public string PAIS_PROCEDENCIA { get { return _PAIS_PROCEDENCIA; } set { _PAIS_PROCEDENCIA = value; } }

        private string _UNIDAD_DECLARADA;
        public string UNIDAD_DECLARADA { get { return _UNIDAD_DECLARADA; } set { _UNIDAD_DECLARADA = value; } }

        private decimal _CANTIDAD_DECLARADA;
        public decimal CANTIDAD_DECLARADA { get { return _CANTIDAD_DECLARADA; } set { _CANTIDAD_DECLARADA = value; } }

        private string _UNIDAD_ESTADISTICA;
        public string UNIDAD_ESTADISTICA { get { return _UNIDAD_ESTADISTICA; } set { _UNIDAD_ESTADISTICA = value; } }

        private decimal _CANTIDAD_ESTADISTICA;
        public decimal CANTIDAD_ESTADISTICA { get { return _CANTIDAD_ESTADISTICA; } set { _CANTIDAD_ESTADISTICA = value; } }

        private decimal _CANTIDAD_ESPECIFICA;
        public decimal CANTIDAD_ESPECIFICA { get { return _CANTIDAD_ESPECIFICA; } set { _CANTIDAD_ESPECIFICA = value; } }

        private decimal _VALOR_DERECHO_ESPECIFICO;
        public decimal VALOR_DERECHO_ESPECIFICO { get { return _VALOR_DERECHO_ESPECIFICO; } set { _VALOR_DERECHO_ESPECIFICO = value; } }

        /// <summary>
        /// MONTO_FOB_DIV and MONTO_FOB_DOL are stored separately. No exchange rate is applied here,
        /// so setting one leaves the other unchanged.
        /// </summary>
        private decimal _MONTO_FOB_DIV;
        public decimal MONTO_FOB_DIV { get { return _MONTO_FOB_DIV; } set { _MONTO_FOB_DIV = value; } }

        private decimal _MONTO_FOB_DOL;
        public decimal MONTO_FOB_DOL { get { return _MONTO_FOB_DOL; } set { _MONTO_FOB_DOL = value; } }

        private decimal _MONTO_SEGURO;
        public decimal MONTO_SEGURO { get { return _MONTO_SEGURO; } set { _MONTO_SEGURO = value; } }

        private decimal _MONTO_FLETE;
        public decimal MONTO_FLETE { get { return _MONTO_FLETE; } set { _MONTO_FLETE = value; } }

        private decimal _AJUSTE_A_DEDUCIR;
        public decimal AJUSTE_A_DEDUCIR { get { return _AJUSTE_A_DEDUCIR; } set { _AJUSTE_A_DEDUCIR = value; } }

        private decimal _AJUSTE_A_INCLUIR;
        public decimal AJUSTE_A_INCLUIR { get { return _AJUSTE_A_INCLUIR; } set { _AJUSTE_A_INCLUIR = value; } }

        /// <summary>
        /// BASE_IMPONIBLE_DIV and BASE_IMPONIBLE_DOL are plain stored values. Nothing here
        /// recomputes them when MONTO_FOB_DIV, MONTO_FLETE, MONTO_SEGURO, AJUSTE_A_INCLUIR or
        /// AJUSTE_A_DEDUCIR change, so the caller must keep them consistent.
        /// </summary>
        private decimal _BASE_IMPONIBLE_DIV;
        public decimal BASE_IMPONIBLE_DIV { get { return _BASE_IMPONIBLE_DIV; } set { _BASE_IMPONIBLE_DIV = value; } }

        private decimal _BASE_IMPONIBLE_DOL;
        public decimal BASE_IMPONIBLE_DOL { get { return _BASE_IMPONIBLE_DOL; } set { _BASE_IMPONIBLE_DOL = value; } }

        private decimal _PRECIO_UNITARIO;
        public decimal PRECIO_UNITARIO { get { return _PRECIO_UNITARIO; } set { _PRECIO_UNITARIO = value; } }

        /// <summary>
        /// The coefficient is stored with no range or scale check. A caller reading it must already
        /// know whether it was assigned as a fraction or as a percentage.
        /// </summary>
        private decimal _COEFICIENTE_DERECHO_INC;
        public decimal COEFICIENTE_DERECHO_INC { get { return _COEFICIENTE_DERECHO_INC; } set { _COEFICIENTE_DERECHO_INC = value; } }

        private decimal _INSUMOS_IMPORTADOS_TEMPORARIOS;
        public decimal INSUMOS_IMPORTADOS_TEMPORARIOS { get { return _INSUMOS_IMPORTADOS_TEMPORARIOS; } set { _INSUMOS_IMPORTADOS_TEMPORARIOS = value; } }

        private decimal _INSUMOS_IMPORTADOS_A_CONSUMO;
        public decimal INSUMOS_IMPORTADOS_A_CONSUMO { get { return _INSUMOS_IMPORTADOS_A_CONSUMO; } set { _INSUMOS_IMPORTADOS_A_CONSUMO = value; } }

        private string _CALIDAD_DISTINTA_STANDAR;
        public string CALIDAD_DISTINTA_STANDAR { get { return _CALIDAD_DISTINTA_STANDAR; } set { _CALIDAD_DISTINTA_STANDAR = value; } }

        private string _PAGO_REGALIAS;
        public string PAGO_REGALIAS { get { return _PAGO_REGALIAS; } set { _PAGO_REGALIAS = value; } }

        private decimal _PRECIO_OFICIAL_DOL;
        public decimal PRECIO_OFICIAL_DOL { get { return _PRECIO_OFICIAL_DOL; } set { _PRECIO_OFICIAL_DOL = value; } }

        /// <summary>
        /// IDN_DESPACHO has the same name and type as the property on ITEMS_SUBITEMS, so values
        /// from the two classes can be compared with ordinary string equality.
        /// </summary>
        private string _IDN_DESPACHO;
        public string IDN_DESPACHO { get { return _IDN_DESPACHO; } set { _IDN_DESPACHO = value; } }

        private string _CODIGO_ACUERDO;
        public string CODIGO_ACUERDO { get { return _CODIGO_ACUERDO; } set { _CODIGO_ACUERDO = value; } }

        /// <summary>
        /// NRO_ITEM_A_CANCELAR and DECLARACION_A_CANCELAR stay null unless assigned, so code
        /// reading them must handle null as well as empty text.
        /// </summary>
        private string _NRO_ITEM_A_CANCELAR;
        public string NRO_ITEM_A_CANCELAR { get { return _NRO_ITEM_A_CANCELAR; } set { _NRO_ITEM_A_CANCELAR = value; } }

        private string _DECLARACION_A_CANCELAR;
        public string DECLARACION_A_CANCELAR { get { return _DECLARACION_A_CANCELAR; } set { _DECLARACION_A_CANCELAR = value; } }

        private string _AUTOLIQUIDACION;
        public string AUTOLIQUIDACION { get { return _AUTOLIQUIDACION; } set { _AUTOLIQUIDACION = value; } }

        private string _UNIDAD_ESPECIFICA;
        public string UNIDAD_ESPECIFICA { get { return _UNIDAD_ESPECIFICA; } set { _UNIDAD_ESPECIFICA = value; } }

        private string _POSICION_GAT_NALADISA;
        public string POSICION_GAT_NALADISA { get { return _POSICION_GAT_NALADISA; } set { _POSICION_GAT_NALADISA = value; } }

        private string _IDENTIFICADOR_PROPIO;
        public string IDENTIFICADOR_PROPIO { get { return _IDENTIFICADOR_PROPIO; } set { _IDENTIFICADOR_PROPIO = value; } }

        /// <summary>
        /// ID is 0 until it is assigned, so a newly built object cannot be told apart from a row
        /// whose ID really is 0.
        /// </summary>
        private int _ID;
        public int ID { get { return _ID; } set { _ID = value; } }
    }
}
