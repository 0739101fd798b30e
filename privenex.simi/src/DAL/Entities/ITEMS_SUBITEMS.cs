/*
 * Data holder for a sub-item row, with private backing fields behind get/set properties and no
 * logic. It carries IDN_DESPACHO and IDN_ITEM as strings, but nothing in the class checks them
 * against an ITEMS_ARTICULOS object.
 */
namespace privenex.simi.DAL.Entities
{
    public class ITEMS_SUBITEMS
    {
        private string _NRO_SUBITEM;
        public string NRO_SUBITEM { get { return _NRO_SUBITEM; } set { _NRO_SUBITEM = value; } }

        private string _SUFIJOS_DE_VALOR;
        public string SUFIJOS_DE_VALOR { get { return _SUFIJOS_DE_VALOR; } set { _SUFIJOS_DE_VALOR = value; } }

        private string _IDN_DESPACHO;
        public string IDN_DESPACHO { get { return _IDN_DESPACHO; } set { _IDN_DESPACHO = value; } }

        private string _IDN_ITEM;
        public string IDN_ITEM { get { return _IDN_ITEM; } set { _IDN_ITEM = value; } }

        /// <summary>
        /// MONTO_FOB and MONTO_FOB_DOL are independent decimals that default to 0m; no conversion
        /// between them happens here.
        /// </summary>
        private decimal _MONTO_FOB;
        public decimal MONTO_FOB { get { return _MONTO_FOB; } set { _MONTO_FOB = value; } }

        /// <summary>
        /// Unlike ITEMS_ARTICULOS.CANTIDAD_DECLARADA, which is decimal, this property is a string.
        /// Copying between the two classes needs an explicit parse or format.
        /// </summary>
        private string _CANTIDAD_DECLARADA;
        public string CANTIDAD_DECLARADA { get { return _CANTIDAD_DECLARADA; } set { _CANTIDAD_DECLARADA = value; } }

        private decimal _PRECIO_UNITARIO;
        public decimal PRECIO_UNITARIO { get { return _PRECIO_UNITARIO; } set { _PRECIO_UNITARIO = value; } }

        private decimal _MONTO_FOB_DOL;
        public decimal MONTO_FOB_DOL { get { return _MONTO_FOB_DOL; } set { _MONTO_FOB_DOL = value; } }

        private decimal _CANTIDAD_ESTADISTICA;
        public decimal CANTIDAD_ESTADISTICA { get { return _CANTIDAD_ESTADISTICA; } set { _CANTIDAD_ESTADISTICA = value; } }

        private string _INDICADOR_PROPIO;
        public string INDICADOR_PROPIO { get { return _INDICADOR_PROPIO; } set { _INDICADOR_PROPIO = value; } }

        /// <summary>
        /// CANTIDAD_DERECHO_ESPECIFICO is also text, so arithmetic on it needs a parse first, and
        /// that parse fails on null or non-numeric content.
        /// </summary>
        private string _CANTIDAD_DERECHO_ESPECIFICO;
        public string CANTIDAD_DERECHO_ESPECIFICO { get { return _CANTIDAD_DERECHO_ESPECIFICO; } set { _CANTIDAD_DERECHO_ESPECIFICO = value; } }

        private string _REFERENCIA;
        public string REFERENCIA { get { return _REFERENCIA; } set { _REFERENCIA = value; } }

        /// <summary>
        /// Defaults to 0 until it is assigned.
        /// </summary>
        private int _ID;
        public int ID { get { return _ID; } set { _ID = value; } }
    }
}
