using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    /// <summary>
    /// Maps a BULTO XML element; every value is read as an attribute string.
    /// </summary>
    [XmlType(TypeName = "BULTO")]
    public class _BultoRET
    {
        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string CANTIDAD_DISPONIBLE { get; set; }
        [XmlAttribute]
        public string CANTIDAD_DECLARADA { get; set; }
        [XmlAttribute]
        public string UNIDAD_MEDIDA { get; set; }
        [XmlAttribute]
        public string CANTIDAD_UNIDAD_MEDIDA { get; set; }
        [XmlAttribute]
        public string CANTIDAD_BULTOS_DECLARADOS { get; set; }
        [XmlAttribute]
        public string NRO_BULTOS { get; set; }
        [XmlAttribute]
        public string TIPO_EMBALAJE { get; set; }
        [XmlAttribute]
        public string CODIGO_EMBALAJE { get; set; }

        /// <summary>
        /// Copies the line into a Despacho_Bultos entity tied to the given dispatch number.
        /// </summary>
        public Model.Despacho.Despacho_Bultos ToBultos(string NroDespacho)
        {
            Model.Despacho.Despacho_Bultos d = new Model.Despacho.Despacho_Bultos();
            d.NroLinea = NRO_LINEA;
            // A missing or non-numeric value is swallowed, leaving the field at its default, so
            // bad input never stops the conversion. float.Parse uses the invariant culture, so "1.5"
            // is read with the dot as the decimal mark whatever the current culture.
            try { d.CantidadBultosDeclarados = float.Parse(CANTIDAD_BULTOS_DECLARADOS, CultureInfo.InvariantCulture); } catch (Exception) { }            
            d.UnidadMedida = UNIDAD_MEDIDA;
            try { d.CantidadUnidadMedida = float.Parse(CANTIDAD_UNIDAD_MEDIDA, CultureInfo.InvariantCulture); } catch (Exception) { }
            d.NroBultos = NRO_BULTOS;
            d.CodigoEmbalaje = CODIGO_EMBALAJE;
            d.NroDespacho = NroDespacho;
            return d;
        }


    }
}
