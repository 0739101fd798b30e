/*
 * Maps one LINEAS_REINTEGROS element to a refund or benefit record. XmlSerializer fills the string
 * attributes, and ToDespachoBeneficioReintegro copies the codes as text, parses the coefficient
 * and both amounts as invariant-culture floats, and stamps the caller's declaration number.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    /// <summary>
    /// One refund or benefit line read from LINEAS_REINTEGROS attributes.
    /// </summary>
    [XmlType(TypeName = "LINEAS_REINTEGROS")]
    public class _BeneficioReintegroRET
    {
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String CODIGO_CONCEPTO { get; set; }
        [XmlAttribute]
        public String COEFICIENTE_APLICADO { get; set; }
        [XmlAttribute]
        public String MONTO_BASE { get; set; }
        [XmlAttribute]
        public String MONTO { get; set; }

        /// <summary>
        /// Three numeric values are parsed on their own. Any one that fails keeps its default and
        /// does not block the rest.
        /// </summary>
        public Model.Despacho.Despacho_BeneficioReintegro ToDespachoBeneficioReintegro(String NroDespacho)
        {
            Model.Despacho.Despacho_BeneficioReintegro Model = new Model.Despacho.Despacho_BeneficioReintegro();            
            Model.NroLinea = NRO_LINEA;
            Model.CodigoConcepto = CODIGO_CONCEPTO;
            // Unlike the header conversion, there is no null check here, so a missing attribute
            // makes float.Parse throw ArgumentNullException, which the catch absorbs.
            try
            {
                Model.CoeficienteAplicado = float.Parse(COEFICIENTE_APLICADO, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            try
            {
                Model.MontoBase = float.Parse(MONTO_BASE, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            try
            {
                Model.Monto = float.Parse(MONTO, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            // NroDespacho comes only from the argument, not from this element, so the caller
            // decides which declaration the line belongs to.
            Model.NroDespacho = NroDespacho;

            return Model;
        }
    }
}
