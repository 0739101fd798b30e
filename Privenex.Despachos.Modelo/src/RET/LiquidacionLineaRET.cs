/*
 * Turns the attributes of a LIQUIDACION XML element into a Despacho_LiquidacionLinea for the
 * caller's dispatch number, copying the line number and parsing both totals.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "LIQUIDACION")]
    public class LiquidacionLineaRET
    {
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String TOTAL_A_GARANTIZAR { get; set; }
        [XmlAttribute]
        public String TOTAL_A_PAGAR { get; set; }

        
        public Model.Despacho.Despacho_LiquidacionLinea ToDespachoLiquidacionLinea(String NroDespacho)
        {
            Model.Despacho.Despacho_LiquidacionLinea Model = new Model.Despacho.Despacho_LiquidacionLinea();
            Model.NroDespacho = NroDespacho;
            Model.NroLinea = NRO_LINEA;
            // Each total is parsed on its own with the invariant culture. "1500.50" gives 1500.5,
            // while null or "abc" throws, and the empty catch leaves that total unset without
            // stopping the other.
            try
            {
                Model.TotalGarantizar = float.Parse(TOTAL_A_GARANTIZAR, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            try
            {
                Model.TotalPagar = float.Parse(TOTAL_A_PAGAR, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }

            return Model;
        }

    }

}
