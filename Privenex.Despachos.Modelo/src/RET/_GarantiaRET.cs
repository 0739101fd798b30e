/*
 * Reads a LINEAS_GARANTIAS XML element and builds a Despacho_Garantia for the caller's dispatch,
 * copying the strings and parsing the affected amount.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "LINEAS_GARANTIAS")]
    public class _GarantiaRET
    {
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String MONTO_AFECTADO { get; set; }
        [XmlAttribute]
        public String CODIGO_MOTIVO { get; set; }
        [XmlAttribute]
        public String NRO_GARANTIA { get; set; }
        public Model.Despacho.Despacho_Garantia ToDespachoGarantia(String NroDespacho)
        {
            Model.Despacho.Despacho_Garantia Model = new Model.Despacho.Despacho_Garantia();
            
            Model.NroLinea = NRO_LINEA;
            // MONTO_AFECTADO "2500.75" gives 2500.75. A missing or non-numeric value throws, the
            // empty catch leaves MontoAfectado unset, and the remaining fields are still filled.
            try
            {
                Model.MontoAfectado = float.Parse(MONTO_AFECTADO, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            Model.CodigoMotivo = CODIGO_MOTIVO;
            Model.NroGarantia = NRO_GARANTIA;
            Model.NroDespacho = NroDespacho;

            return Model;
        }
    }
}
