/*
 * Converts an item-level LINEAS_LIQUIDACION element into a Despacho_LiquidacionItem for the
 * caller's dispatch. Its XmlType sits in the "Item" namespace, which separates it from
 * _LiquidacionRET, whose type name is the same. BASE_IMPONIBLE, MONTO_CONCEPTO and COEFICIENTE are
 * parsed as invariant-culture floats, and the other attributes are copied as strings.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "LINEAS_LIQUIDACION", Namespace = "Item")]
    public class _LiquidacionItemRET
    {

        [XmlAttribute]
        public String BASE_IMPONIBLE { get; set; }
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String MOTIVO_GARANTIA { get; set; }
        [XmlAttribute]
        public String MONTO_CONCEPTO { get; set; }
        [XmlAttribute]
        public String TIPO_OBLIGACION { get; set; }
        [XmlAttribute]
        public String CODIGO_CONCEPTO { get; set; }
        [XmlAttribute]
        public String COEFICIENTE { get; set; }
        public Model.Despacho.Despacho_LiquidacionItem ToDespachoLiquidacionItem(String NroDespacho)
        {
            Model.Despacho.Despacho_LiquidacionItem Model = new Model.Despacho.Despacho_LiquidacionItem();
            // The three parses fail independently. With BASE_IMPONIBLE "abc" only BaseImponible
            // stays unset, and COEFICIENTE "0.21" still becomes 0.21.
            try
            {
                Model.BaseImponible = float.Parse(BASE_IMPONIBLE, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            Model.NroLinea = NRO_LINEA;
            Model.MotivoGarantia = MOTIVO_GARANTIA;
            try
            {
                Model.MontoConcepto =float.Parse(MONTO_CONCEPTO, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            Model.TipoObligacion = TIPO_OBLIGACION;
            Model.CodigoConcepto = CODIGO_CONCEPTO;
            try
            {
                Model.Coeficiente = float.Parse(COEFICIENTE, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            Model.NroDespacho = NroDespacho;


            return Model;
        }
    }
}
