/*
 * Returns true only for five digits, a hyphen and eight digits, like 00012-00000345.
 */
using System.Text.RegularExpressions;

namespace Privenex.Zaltano4.DA {
    public static class ValidadorFactura {
        public static bool ValidarNroFacturaExpo (string nroFactura) {
            return Regex.IsMatch (nroFactura, "^[0-9]{5}-[0-9]{8}$");
        }
    }
}
