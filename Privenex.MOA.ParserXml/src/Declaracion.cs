/*
 * Holds one declaration as built by doDeclaracion. Canal, Manifiesto and Valor come from
 * attributes of the decla element, and most other fields come from its children. The importer,
 * dispatcher, destination, state and officialization fields come from positions in the
 * semicolon-separated detItem text.
 */
namespace Privenex.MOA.ParseXml
{
    /// <summary>
    /// Record for one declaration. The parser fills every field except FechaEstado-only paths;
    /// values stay as the raw text from the XML, with no number or date conversion.
    /// </summary>
    public class Declaracion
    {
        public string Valor = null;
        public string Canal = null;
        public string Manifiesto = null;
        /// <summary>
        /// Taken from detItem position 1, and positions 2 to 4 fill the next three fields.
        /// </summary>
        public string CuitImpoExpo = null;
        public string DescImpoExpo = null;
        public string CuitDespa = null;
        public string DescDespa = null;
        public string Destinacion = null;
        public string Estado = null;
        /// <summary>
        /// Text of the first fecha element under the decla, not from detItem.
        /// </summary>
        public string FechaEstado = null;
        public string FechaOficializacion = null;
        public string DocumentoTransporte = null;
        public string VencimientoTemporal = null;
        public string FobMoneda = null;
        public string FobImporte = null;
        public string DescVendedor = null;
        public string CondicionVenta = null;
        public string DescCondicionVenta = null;
        public string Via = null;
        public string MedioTransporte = null;
        public string FleteMoneda = null;
        public string FleteImporte = null;
        public string SeguroMoneda = null;
        public string SeguroImporte = null;
        public string AgenteTransporte = null;
        public string Transporte = null;
        public string FechaArribo = null;
        public string TotalBultos = null;
        public string PesoBruto = null;
        public string PesoGuia = null;
        public string MontivoDeAnulacion = null;
        public string Tipo = null;
    }
}
