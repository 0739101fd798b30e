/*
 * Reads the VALOR, SUFIJO_DATO_COMP, CODIGO and NRO_LINEA attributes of an
 * INFORMACION_COMPLEMENTARIA element and copies them into a Despacho_InformacionComplementaria.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "INFORMACION_COMPLEMENTARIA")]
    public class _InformacionComplementariaRET
    {
        [XmlAttribute]
        public String VALOR { get; set; }
        [XmlAttribute]
        public String SUFIJO_DATO_COMP { get; set; }
        [XmlAttribute]
        public String CODIGO { get; set; }
        [XmlAttribute]
        public String NRO_LINEA { get; set; }

        /// <summary>
        /// All values stay strings and pass through unchanged, nulls included. The dispatch number
        /// is the only value not taken from the XML.
        /// </summary>
        public Model.Despacho.Despacho_InformacionComplementaria ToInformacionComplementaria(String NroDespacho)
        {
            return new Model.Despacho.Despacho_InformacionComplementaria()
            {
                Valor = VALOR,
                SufijoDatoComp = SUFIJO_DATO_COMP,
                Codigo = CODIGO,
                NroLinea = NRO_LINEA,
                NroDespacho = NroDespacho
            };
        }
    }
}
