/*
 * Holds one declared customs item as an XML element named ARTICULOS, with its scalar data as
 * attributes and its sub-records as nested lists. XmlSerializer writes each [XmlAttribute]
 * property as an attribute named exactly like the property, so renaming a property changes the
 * XML. Every value, including amounts, quantities and dates, is kept as text, so nothing here
 * parses, rounds or formats numbers. Despacho_ItemsRET collects these elements as a flat sequence.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Informacion de cada uno de los diferentes items que puede declarar en la Aduana.
    /// </summary>
    [XmlType("ARTICULOS")]
    public class ArticulosRET
    {
        #region ARTICULOS
        /// <summary>
        /// DisplayName comes from System.ComponentModel and has no effect on XmlSerializer.
        /// Reflection or TypeDescriptor readers can see it, but the XML attribute name stays the
        /// property name.
        /// </summary>
        [XmlAttribute]
        [DisplayName("")]
        public string PRECIO_OFICIAL_DOL { get; set; }

        [XmlAttribute]
        [DisplayName("CARTPAGREG")]
        public string PAGO_REGALIAS { get; set; }

        [XmlAttribute]
        [DisplayName("CARTCALDST")]
        public string CALIDAD_DISTINTA_STANDAR { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string INSUMOS_IMPORTADOS_A_CONSUMO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string INSUMOS_IMPORTADOS_TEMPORARIOS { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string COEFICIENTE_DERECHO_INC { get; set; }

        [XmlAttribute]
        [DisplayName("MARTUNITAR")]
        public string PRECIO_UNITARIO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string BASE_IMPONIBLE_DOL { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string BASE_IMPONIBLE_DIV { get; set; }

        [XmlAttribute]
        [DisplayName("MARTAJUINC")]
        public string AJUSTE_A_INCLUIR { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string AJUSTE_A_DEDUCIR { get; set; }

        [XmlAttribute]
        [DisplayName("MARTFLE")]
        public string MONTO_FLETE { get; set; }

        [XmlAttribute]
        [DisplayName("MARTASS")]
        public string MONTO_SEGURO { get; set; }

        [XmlAttribute]
        [DisplayName("MARTFOBDOL")]
        public string MONTO_FOB_DOL { get; set; }

        [XmlAttribute]
        [DisplayName("MARTFOB")]
        public string MONTO_FOB_DIV { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string VALOR_DERECHO_ESPECIFICO { get; set; }

        [XmlAttribute]
        [DisplayName("CARTUNTDCL")]
        public string UNIDAD_DECLARADA { get; set; }

        [XmlAttribute]
        [DisplayName("CARTPAYPRC")]
        public string PAIS_PROCEDENCIA { get; set; }

        [XmlAttribute]
        [DisplayName("CARTPAYORI")]
        public string PAIS_ORIGEN { get; set; }

        [XmlAttribute]
        [DisplayName("QARTKGRNET")]
        public string PESO_NETO_KGR { get; set; }

        [XmlAttribute]
        [DisplayName("CARTUSO")]
        public string ESTADO_MERCADERIA { get; set; }

        [XmlAttribute]
        [DisplayName("CODIGO_ACUERDO")]
        public string CODIGO_ACUERDO { get; set; }

        [XmlAttribute]
        [DisplayName("CARTSBITEM")]
        public string EXISTENCIA_SUBITEM { get; set; }

        /// <summary>
        /// Dates stay as strings, so their format is whatever the producer of the XML wrote, and
        /// nothing here checks it.
        /// </summary>
        [XmlAttribute]
        [DisplayName("")]
        public string FECHA_IMPONIBLE { get; set; }

        [XmlAttribute]
        [DisplayName("IESPNCE")]
        public string POSICION_ARANCELARIA { get; set; }

        [XmlAttribute]
        [DisplayName("CARTTYP")]
        public string TIPO_ITEM { get; set; }

        [XmlAttribute]
        [DisplayName("NARTEXT")]
        public string NRO_ITEM { get; set; }

        [XmlAttribute]
        [DisplayName("QARTUNTDCL")]
        public string CANTIDAD_DECLARADA { get; set; }

        [XmlAttribute]
        [DisplayName("QARTUNTEST")]
        public string CANTIDAD_ESTADISTICA { get; set; }

        /// <summary>
        /// When an attribute is absent from the XML, deserialization leaves the property null, and
        /// a null property is left out when writing.
        /// </summary>
        [XmlAttribute]
        [DisplayName("")]
        public string NRO_ITEM_A_CANCELAR { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string DECLARACION_A_CANCELAR { get; set; }
        #endregion

        /// <summary>
        /// A list with no XmlElement or XmlArray attribute serializes as a wrapper element named
        /// after the property. The wrapper has one child per entry, named by the entry type's
        /// XmlType; for example, SUBITEMS holds SUBITEM elements. A wrapper missing from the XML
        /// leaves the list null.
        /// </summary>
        public List<SubItemRET> SUBITEMS { get; set; }
        public List<InformacionComplementariaItemRET> INFORMACION_COMPLEMENTARIAS { get; set; }
        /// <summary>
        /// LiquidacionItemRET's XmlType adds the Item namespace, which sets it apart from
        /// LiquidacionRET even though both use the type name LINEAS_LIQUIDACION.
        /// </summary>
        public List<LiquidacionItemRET> LIQUIDACION_ITEM { get; set; }
        public List<VentajaItemRET> VENTAJAS { get; set; }
        public List<DocumentoItemRET> DOCUMENTOS { get; set; }
        public List<ItemCancelacionesRET> CANCELACIONES { get; set; }
    }
}
