/*
 * Holds one item's data as a plain mutable record. Each public property reads and writes its own
 * private field with no checks, conversion or side effects, so the object stores exactly what
 * callers put in. Nearly every value is kept as a string, including weights, quantities and
 * amounts, which leaves parsing, formatting and culture handling to the code that fills or reads
 * it. No property is computed from another, so related values such as the _DIV and _DOL pairs stay
 * consistent only if callers set them together. Properties can be set or read in any order, and
 * unset ones keep their defaults.
 */
namespace privenex.simi
{
    /// <summary>
    /// There is no explicit constructor, so a new instance starts with every string property null
    /// and ID at 0. Callers fill it through setters or an object initializer, and a reader cannot
    /// tell a value that was never set from one that was set to null.
    /// </summary>
    public class ArticuloConAnexo
    {
        /// <summary>
        /// Because the item number is a string, "1" and "01" are distinct values. Any comparison or
        /// sorting by item number is textual unless the caller parses it first, so "10" sorts
        /// before "9".
        /// </summary>
        private string _NRO_ITEM;
        public string NRO_ITEM
        {
            get
            {
                return _NRO_ITEM;
            }
            set
            {
                _NRO_ITEM = value;
            }
        }
        private string _TIPO_ITEM;
        public string TIPO_ITEM
        {
            get
            {
                return _TIPO_ITEM;
            }
            set
            {
                _TIPO_ITEM = value;
            }
        }
        /// <summary>
        /// The value is stored verbatim, so any dots, spaces or padding the caller includes are
        /// kept and later compared as part of the string.
        /// </summary>
        private string _POSICION_ARANCELARIA;
        public string POSICION_ARANCELARIA
        {
            get
            {
                return _POSICION_ARANCELARIA;
            }
            set
            {
                _POSICION_ARANCELARIA = value;
            }
        }

        private System.DateTime _FECHA_IMPONIBLE;
        /// <summary>
        /// Any string is accepted here, including empty or null. No fixed set of flag values is
        /// enforced by this class.
        /// </summary>
        private string _EXISTENCIA_SUBITEM;
        public string EXISTENCIA_SUBITEM
        {
            get
            {
                return _EXISTENCIA_SUBITEM;
            }
            set
            {
                _EXISTENCIA_SUBITEM = value;
            }
        }
        private string _ESTADO_MERCADERIA;
        public string ESTADO_MERCADERIA
        {
            get
            {
                return _ESTADO_MERCADERIA;
            }
            set
            {
                _ESTADO_MERCADERIA = value;
            }
        }
        /// <summary>
        /// The weight is text, so its meaning depends on how the caller parses it. For example,
        /// "12,5" read with decimal.Parse and the invariant culture becomes 125, because the comma
        /// is taken as a group separator, while a culture that uses a comma for decimals reads it
        /// as 12.5.
        /// </summary>
        private string _PESO_NETO_KGR;
        public string PESO_NETO_KGR
        {
            get
            {
                return _PESO_NETO_KGR;
            }
            set
            {
                _PESO_NETO_KGR = value;
            }
        }
        private string _PAIS_ORIGEN;
        public string PAIS_ORIGEN
        {
            get
            {
                return _PAIS_ORIGEN;
            }
            set
            {
                _PAIS_ORIGEN = value;
            }
        }
        private string _PAIS_PROCEDENCIA;
        public string PAIS_PROCEDENCIA
        {
            get
            {
                return _PAIS_PROCEDENCIA;
            }
            set
            {
                _PAIS_PROCEDENCIA = value;
            }
        }
        private string _UNIDAD_DECLARADA;
        public string UNIDAD_DECLARADA
        {
            get
            {
                return _UNIDAD_DECLARADA;
            }
            set
            {
                _UNIDAD_DECLARADA = value;
            }
        }
        /// <summary>
        /// The declared quantity and its unit are separate strings with no link between them.
        /// Setting one never clears or checks the other, so a quantity can exist without a unit or
        /// the reverse.
        /// </summary>
        private string _CANTIDAD_DECLARADA;
        public string CANTIDAD_DECLARADA
        {
            get
            {
                return _CANTIDAD_DECLARADA;
            }
            set
            {
                _CANTIDAD_DECLARADA = value;
            }
        }
        private string _UNIDAD_ESTADISTICA;
        public string UNIDAD_ESTADISTICA
        {
            get
            {
                return _UNIDAD_ESTADISTICA;
            }
            set
            {
                _UNIDAD_ESTADISTICA = value;
            }
        }
        /// <summary>
        /// The statistical quantity is independent of CANTIDAD_DECLARADA. Neither value is
        /// converted into the other, even when both units are the same.
        /// </summary>
        private string _CANTIDAD_ESTADISTICA;
        public string CANTIDAD_ESTADISTICA
        {
            get
            {
                return _CANTIDAD_ESTADISTICA;
            }
            set
            {
                _CANTIDAD_ESTADISTICA = value;
            }
        }
        private string _CANTIDAD_ESPECIFICA;
        public string CANTIDAD_ESPECIFICA
        {
            get
            {
                return _CANTIDAD_ESPECIFICA;
            }
            set
            {
                _CANTIDAD_ESPECIFICA = value;
            }
        }
        private string _VALOR_DERECHO_ESPECIFICO;
        public string VALOR_DERECHO_ESPECIFICO
        {
            get
            {
                return _VALOR_DERECHO_ESPECIFICO;
            }
            set
            {
                _VALOR_DERECHO_ESPECIFICO = value;
            }
        }
        /// <summary>
        /// MONTO_FOB_DIV and MONTO_FOB_DOL are stored separately, and no rate is applied between
        /// them. Setting one leaves the other unchanged, so stale pairs are possible if only one is
        /// updated.
        /// </summary>
        private string _MONTO_FOB_DIV;
        public string MONTO_FOB_DIV
        {
            get
            {
                return _MONTO_FOB_DIV;
            }
            set
            {
                _MONTO_FOB_DIV = value;
            }
        }
        private string _MONTO_FOB_DOL;
        public string MONTO_FOB_DOL
        {
            get
            {
                return _MONTO_FOB_DOL;
            }
            set
            {
                _MONTO_FOB_DOL = value;
            }
        }
        /// <summary>
        /// Like the FOB amounts, the values from here through AJUSTE_A_INCLUIR are plain strings.
        /// They are not added to or subtracted from anything inside this class.
        /// </summary>
        private string _MONTO_SEGURO;
        public string MONTO_SEGURO
        {
            get
            {
                return _MONTO_SEGURO;
            }
            set
            {
                _MONTO_SEGURO = value;
            }
        }
        private string _MONTO_FLETE;
        public string MONTO_FLETE
        {
            get
            {
                return _MONTO_FLETE;
            }
            set
            {
                _MONTO_FLETE = value;
            }
        }
        private string _AJUSTE_A_DEDUCIR;
        public string AJUSTE_A_DEDUCIR
        {
            get
            {
                return _AJUSTE_A_DEDUCIR;
            }
            set
            {
                _AJUSTE_A_DEDUCIR = value;
            }
        }
        private string _AJUSTE_A_INCLUIR;
        public string AJUSTE_A_INCLUIR
        {
            get
            {
                return _AJUSTE_A_INCLUIR;
            }
            set
            {
                _AJUSTE_A_INCLUIR = value;
            }
        }
        /// <summary>
        /// BASE_IMPONIBLE_DIV is not derived from the FOB, MONTO_SEGURO, MONTO_FLETE or adjustment
        /// values. If a caller changes MONTO_FLETE, this value stays whatever was last assigned
        /// until it is set again.
        /// </summary>
        private string _BASE_IMPONIBLE_DIV;
        public string BASE_IMPONIBLE_DIV
        {
            get
            {
                return _BASE_IMPONIBLE_DIV;
            }
            set
            {
                _BASE_IMPONIBLE_DIV = value;
            }
        }
        private string _BASE_IMPONIBLE_DOL;
        public string BASE_IMPONIBLE_DOL
        {
            get
            {
                return _BASE_IMPONIBLE_DOL;
            }
            set
            {
                _BASE_IMPONIBLE_DOL = value;
            }
        }
        /// <summary>
        /// The unit price is stored as given and is never checked against the amounts divided by a
        /// quantity.
        /// </summary>
        private string _PRECIO_UNITARIO;
        public string PRECIO_UNITARIO
        {
            get
            {
                return _PRECIO_UNITARIO;
            }
            set
            {
                _PRECIO_UNITARIO = value;
            }
        }
        private string _COEFICIENTE_DERECHO_INC;
        public string COEFICIENTE_DERECHO_INC
        {
            get
            {
                return _COEFICIENTE_DERECHO_INC;
            }
            set
            {
                _COEFICIENTE_DERECHO_INC = value;
            }
        }
        private string _INSUMOS_IMPORTADOS_TEMPORARIOS;
        public string INSUMOS_IMPORTADOS_TEMPORARIOS
        {
            get
            {
                return _INSUMOS_IMPORTADOS_TEMPORARIOS;
            }
            set
            {
                _INSUMOS_IMPORTADOS_TEMPORARIOS = value;
            }
        }
        private string _INSUMOS_IMPORTADOS_A_CONSUMO;
        public string INSUMOS_IMPORTADOS_A_CONSUMO
        {
            get
            {
                return _INSUMOS_IMPORTADOS_A_CONSUMO;
            }
            set
            {
                _INSUMOS_IMPORTADOS_A_CONSUMO = value;
            }
        }
        private string _CALIDAD_DISTINTA_STANDAR;
        public string CALIDAD_DISTINTA_STANDAR
        {
            get
            {
                return _CALIDAD_DISTINTA_STANDAR;
            }
            set
            {
                _CALIDAD_DISTINTA_STANDAR = value;
            }
        }
        private string _PAGO_REGALIAS;
        public string PAGO_REGALIAS
        {
            get
            {
                return _PAGO_REGALIAS;
            }
            set
            {
                _PAGO_REGALIAS = value;
            }
        }
        private string _PRECIO_OFICIAL_DOL;
        public string PRECIO_OFICIAL_DOL
        {
            get
            {
                return _PRECIO_OFICIAL_DOL;
            }
            set
            {
                _PRECIO_OFICIAL_DOL = value;
            }
        }
        /// <summary>
        /// This links the item to a dispatch only by string value. No lookup or existence check
        /// happens when it is assigned.
        /// </summary>
        private string _IDN_DESPACHO;
        public string IDN_DESPACHO
        {
            get
            {
                return _IDN_DESPACHO;
            }
            set
            {
                _IDN_DESPACHO = value;
            }
        }
        private string _CODIGO_ACUERDO;
        public string CODIGO_ACUERDO
        {
            get
            {
                return _CODIGO_ACUERDO;
            }
            set
            {
                _CODIGO_ACUERDO = value;
            }
        }
        /// <summary>
        /// The two cancellation fields are independent. One can be set while the other is null, and
        /// nothing here checks that they refer to the same record.
        /// </summary>
        private string _NRO_ITEM_A_CANCELAR;
        public string NRO_ITEM_A_CANCELAR
        {
            get
            {
                return _NRO_ITEM_A_CANCELAR;
            }
            set
            {
                _NRO_ITEM_A_CANCELAR = value;
            }
        }
        private string _DECLARACION_A_CANCELAR;
        public string DECLARACION_A_CANCELAR
        {
            get
            {
                return _DECLARACION_A_CANCELAR;
            }
            set
            {
                _DECLARACION_A_CANCELAR = value;
            }
        }
        /// <summary>
        /// Any string is accepted, with no restriction to a flag or code set.
        /// </summary>
        private string _AUTOLIQUIDACION;
        public string AUTOLIQUIDACION
        {
            get
            {
                return _AUTOLIQUIDACION;
            }
            set
            {
                _AUTOLIQUIDACION = value;
            }
        }
        private string _UNIDAD_ESPECIFICA;
        public string UNIDAD_ESPECIFICA
        {
            get
            {
                return _UNIDAD_ESPECIFICA;
            }
            set
            {
                _UNIDAD_ESPECIFICA = value;
            }
        }
        private string _POSICION_GAT_NALADISA;
        public string POSICION_GAT_NALADISA
        {
            get
            {
                return _POSICION_GAT_NALADISA;
            }
            set
            {
                _POSICION_GAT_NALADISA = value;
            }
        }
        /// <summary>
        /// The identifier is held as free text, separate from the integer ID. Having one set says
        /// nothing about whether the other is.
        /// </summary>
        private string _IDENTIFICADOR_PROPIO;
        public string IDENTIFICADOR_PROPIO
        {
            get
            {
                return _IDENTIFICADOR_PROPIO;
            }
            set
            {
                _IDENTIFICADOR_PROPIO = value;
            }
        }
        /// <summary>
        /// ID is the only non-string property. Its default of 0 means an object whose ID was never
        /// assigned looks the same as one explicitly given 0.
        /// </summary>
        private int _ID;
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// The annex text is declared in shorthand form but behaves like the other properties: a
        /// plain get and set, null until assigned, with no validation.
        /// </summary>
        public string anexo { get; set; }
    }
}
