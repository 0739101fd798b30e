// Stands in for the AFIP exchange-rate quotes (the "api/divisas" service Zaltano 4 reads through UrlDivisas): the
// divisa elements of the data file, answered as the JSON list of CotizacionAFIP that TipoCambioDA parses.
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace AfipSiteStandIn
{
    public partial class SitioAfip
    {
        private Respuesta Divisas(Pedido p)
        {
            var json = "[" + string.Join(",", _datos.Raiz.Elements("divisa").Select(Cotizacion)) + "]";
            return Respuesta.Texto(json, "application/json; charset=utf-8");
        }

        /// <summary>One quote: numbers as JSON numbers (the file writes them with a point), the date (dd/MM/yyyy) in ISO form.</summary>
        private static string Cotizacion(XElement d)
        {
            Func<string, string> numero = a => decimal.TryParse(DatosSitio.A(d, a), NumberStyles.Number, CultureInfo.InvariantCulture, out var n)
                ? n.ToString(CultureInfo.InvariantCulture) : "null";
            var fecha = DateTime.TryParseExact(DatosSitio.A(d, "fecha"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var f)
                ? "\"" + f.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "\"" : "null";
            return "{\"CodigoSIM\":" + HttpUtility.JavaScriptStringEncode(DatosSitio.A(d, "codigoSIM"), true)
                + ",\"NombreSIM\":" + HttpUtility.JavaScriptStringEncode(DatosSitio.A(d, "nombreSIM"), true)
                + ",\"TipoPaseCompra\":" + numero("tipoPaseCompra") + ",\"TipoPaseVenta\":" + numero("tipoPaseVenta")
                + ",\"FechaCotizacion\":" + fecha + ",\"Compra\":" + numero("compra") + ",\"Venta\":" + numero("venta") + "}";
        }
    }
}
