/*
 * Holds the header of a customs declaration as an XML element named CARATULA. Parties, transport,
 * currencies and totals are string attributes, and the declaration's line collections are nested
 * lists. Despacho_CaratulaRET wraps it for XML, and DespachoRET pairs it with the items. Because
 * all values are text, totals such as MONTO_FOB are not checked against the items' own amounts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Informacion principal de la Aduana
    /// Referencias o uso interno aduana :
    /// https://servicios.afip.gob.ar/MCCA_Descarga_Informacion/Libro/index.asp?CodigoFuncion=1&Menu=L
    /// </summary>
    [XmlType("CARATULA")]
    public class CaratulaRET
    {
        /// <summary>
        /// Nombre has XmlAttribute but no DisplayName, unlike most attributes below; DisplayName
        /// plays no part in the XML either way.
        /// </summary>
        [XmlAttribute]
        public string Nombre { get; set; }
        // Identifica lo que ponio el importador en despachoDeclaro
        [XmlAttribute]
        [DisplayName("IEXT")]
        public string IDENTIFICADOR_PROPIO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string PESO_GUIA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string COTIZACION_PAGOS { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTIVA")]
        public string INSCRIPTO_EN_IVA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string FECHA_LLEGADA_TRANSPORTE { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string FECHA_OFICIALIZACION { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string CODIGO_DEPOSITO { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTINCOTE")]
        public string CONDICION_VENTA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string MATRICULA_MEDIO_TRANSPORTE { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string PAIS_MEDIO_TRANSPORTE { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTPAISDST")]
        public string PAIS_DESTINO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string MARCA_BULTOS { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string MEDIO_TRANSPORTE { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string CUIT_TRANSPORTISTA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string BASE_IMPONIBLE { get; set; }

        /// <summary>
        /// MONTO_FOB, MONTO_FLETE and MONTO_SEGURO are declared alongside DIVISA_FOB, DIVISA_FLETE
        /// and DIVISA_SEGURO. Each of these is an independent text attribute, and nothing here ties
        /// an amount to its currency field.
        /// </summary>
        [XmlAttribute]
        [DisplayName("MDDTFOB")]
        public string MONTO_FOB { get; set; }

        [XmlAttribute]
        [DisplayName("MDDTFLE")]
        public string MONTO_FLETE { get; set; }

        [XmlAttribute]
        [DisplayName("MDDTASS")]
        public string MONTO_SEGURO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string CANTIDAD_BULTOS { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string PESO_BRUTO_BULTOS { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTDEVFOB")]
        public string DIVISA_FOB { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTDEVFLE")]
        public string DIVISA_FLETE { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTDEVASS")]
        public string DIVISA_SEGURO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string NOMBRE_IMPO_EXPO { get; set; }

        [XmlAttribute]
        [DisplayName("NDDTIMMIOE")]
        public string CUIT_IMPO_EXPO { get; set; }

        [XmlAttribute]
        [DisplayName("LDDTNOMFOD")]
        public string COMPRADOR_VENDEDOR { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string NRO_REG_MANIFIESTO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string NRO_GUIA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string PUERTO_COMPANIA_AEREA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string TIPO_IMPO_EXPO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string ESTADO_DECLARACION { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTAGR")]
        public string CUIT_DESPACHANTE { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTBUR")]
        public string COD_ADUANA { get; set; }

        [XmlAttribute]
        [DisplayName("CDDTBURDST")]
        public string ADUANA_DESTINO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string DOC_TRANSPORTE { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string DECLARACION_SUMARIA { get; set; }

        [XmlAttribute]
        [DisplayName("ISTA")]
        public string DESTINACION { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string DESPACHO { get; set; }

        /// <summary>
        /// MOTIVO_SUSPENSIVA and PLAZO_SUSPENSIVA are plain strings, so PLAZO_SUSPENSIVA is never
        /// read as a number here.
        /// </summary>
        [XmlAttribute]
        [DisplayName("CDDTMOT")]
        public string MOTIVO_SUSPENSIVA { get; set; }

        [XmlAttribute]
        [DisplayName("QDDTREGSUS")]
        public string PLAZO_SUSPENSIVA { get; set; }


        /// <summary>
        /// Each list becomes a wrapper element named after the property, holding children named by
        /// the entry type's XmlType, such as BULTOS containing BULTO. A list absent from the XML
        /// stays null after reading.
        /// </summary>
        public List<InformacionComplementariaRET> INFORMACION_COMPLEMENTARIAS { get; set; }
        public List<BultoRET> BULTOS { get; set; }
        public List<DocumentoRET> DOCUMENTOS { get; set; }
        public List<IngresosBrutosRET> INGRESOS_BRUTOS_GENERAL { get; set; }
        /// <summary>
        /// LIQUIDACIONES and LIQUIDACION_ITEM both hold types whose XmlType name is
        /// LINEAS_LIQUIDACION. The Item namespace on LiquidacionItemRET keeps the two apart;
        /// without it, XmlSerializer rejects two types with the same XML type name and namespace.
        /// </summary>
        public List<LiquidacionRET> LIQUIDACIONES { get; set; }
        public List<PagoRET> PAGOS { get; set; }
        /// <summary>
        /// LIQUIDACION is a single LiquidacionLineaRET rather than a list, so it serializes as one
        /// child element named LIQUIDACION, with its totals as attributes.
        /// </summary>
        public LiquidacionLineaRET LIQUIDACION { get; set; }
        public List<GarantiaRET> GARANTIAS { get; set; }
        public List<LiquidacionItemRET> LIQUIDACION_ITEM { get; set; }
        public List<BeneficioReintegroRET> BENEFICIOS_REINTEGROS { get; set; }

        /// <summary>
        /// Empresa and Sucursal have no XmlAttribute, so XmlSerializer writes them as child
        /// elements rather than attributes, and omits them when null.
        /// </summary>
        public string Empresa { get; set; }
        public string Sucursal { get; set; }
    }
}
