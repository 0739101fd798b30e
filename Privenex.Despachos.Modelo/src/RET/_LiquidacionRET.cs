/*
 * Converts a LINEAS_LIQUIDACION element's attributes into a Despacho_Liquidacion for the caller's
 * dispatch number. Only MONTO_CONCEPTO is parsed, and FECHA_VENCIMIENTO_MOTIVO is copied as a
 * string without any date check.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "LINEAS_LIQUIDACION")]
    public class _LiquidacionRET
    {
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String FECHA_VENCIMIENTO_MOTIVO { get; set; }
        [XmlAttribute]
        public String MOTIVO_GARANTIA { get; set; }
        [XmlAttribute]
        public String MONTO_CONCEPTO { get; set; }
        [XmlAttribute]
        public String TIPO_OBLIGACION { get; set; }
        [XmlAttribute]
        public String CODIGO_CONCEPTO { get; set; }
        public Model.Despacho.Despacho_Liquidacion ToDespachoLiquidacion(String NroDespacho)
        {
            Model.Despacho.Despacho_Liquidacion Model = new Model.Despacho.Despacho_Liquidacion();
            Model.NroLinea = NRO_LINEA;
            Model.FechaVencimientoMotivo = FECHA_VENCIMIENTO_MOTIVO;
            Model.MotivoGarantia = MOTIVO_GARANTIA;
            // MONTO_CONCEPTO "820.4" gives 820.4 under the invariant culture. Null or "abc"
            // throws, the empty catch leaves MontoConcepto unset, and the remaining fields are
            // still assigned.
            try
            {
                Model.MontoConcepto = float.Parse(MONTO_CONCEPTO, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            Model.TipoObligacion = TIPO_OBLIGACION;
            Model.CodigoConcepto = CODIGO_CONCEPTO;
            Model.NroDespacho = NroDespacho;
            
            return Model;
        }
    }
}
