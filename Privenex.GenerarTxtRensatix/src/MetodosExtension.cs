/*
 * Adds a string extension that removes combining accent marks and keeps the base letters.
 */
using System.Linq;
using System;

namespace Privenex.GenerarTxtRensatix
{
    public static class MetodosExtension
    {
        public static string SacarTildes(this string valor)
        {
            // A null input is returned as null instead of throwing.
            if (valor == null)
            {
                return null;
            }
            // FormD splits "á" into "a" plus a combining acute. The loop drops such NonSpacingMark
            // characters, and FormC recomposes what remains, so "ñandú" becomes "nandu".
            var sFormDNormalized = valor.Normalize(System.Text.NormalizationForm.FormD);
            var returnString = new System.Text.StringBuilder();
            for (int i = 0; i<sFormDNormalized.Length; i++)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(sFormDNormalized[i]) != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    returnString.Append(sFormDNormalized[i]);
                }
            }
            return returnString.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }
    }
}
