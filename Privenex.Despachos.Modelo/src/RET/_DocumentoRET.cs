/*
 * Reads the attributes of a DOCUMENTO XML element and copies them into a Despacho_Documentos row.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "DOCUMENTO")]
    public class _DocumentoRET
    {
        [XmlAttribute]
        public String CODIGO { get; set; }
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String REFERENCIA { get; set; }
        [XmlAttribute]
        public String PRESENCIA { get; set; }
        /// <summary>
        /// No conversion is done. Each string, including null for an absent attribute, is copied as
        /// it is, and NroDespacho comes from the caller rather than the XML.
        /// </summary>
        public Model.Despacho.Despacho_Documentos ToDocumentos(String NroDespacho)
        {
            return new Model.Despacho.Despacho_Documentos()
            {
                Codigo = CODIGO,
                NroLinea = NRO_LINEA, 
               Referencia = REFERENCIA,
               Presencia = PRESENCIA, 
               NroDespacho = NroDespacho };
        }
    }
}
