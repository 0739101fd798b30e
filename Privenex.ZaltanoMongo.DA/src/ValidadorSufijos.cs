/*
 * Builds, normalizes, reads and checks a suffix string whose entries each end in '-': CODE(value)
 * for codes starting with A or Z, or a four-character fixed code otherwise, measured against the
 * M.Sufijo list given to the constructor. GenerarSufijos and CargarSufijosQueFaltan fill values
 * from an IArticuloSufijosParcial; both pass text through CorregirSufijos, which pads Z values,
 * blanks delimiter characters and sorts. ValidarSufijos checks a finished string, and the static
 * helpers read or insert single values, relying on ValidarParentesisGuiones for the shape.
 */
using Privenex.ZaltanoMongo.DA.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using M = Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA
{
    public class ValidadorSufijos
    {
        /// <summary>
        /// The first two characters of each Codigo form its group, and four-character codes are
        /// also matched whole; every Codigo needs at least two characters or the [..2] slices
        /// throw.
        /// </summary>
        private readonly List<M.Sufijo> sufijosNcm;

        public ValidadorSufijos(IEnumerable<M.Sufijo> sufijosNcm)
        {
            this.sufijosNcm = sufijosNcm?.ToList() ?? throw new ArgumentNullException(nameof(sufijosNcm));
        }

        /// <summary>
        /// True only when the string is well-formed, each A/Z entry has a non-blank value in
        /// parentheses, every other entry is four characters, the set of groups equals the allowed
        /// groups, and each fixed code not ending in 00 is itself allowed. Example with allowed AA,
        /// AB, XY01: "AA(SONY)-AB(X1)-XY01-" gives groups AA, AB, XY, three on each side and equal
        /// once sorted, and XY01 is allowed, so true.
        /// </summary>
        public bool ValidarSufijos(string sufijos)
        {
            sufijos ??= string.Empty;
            var sufijosPrimeras2Letras = sufijosNcm.Select(s => s.Codigo[..2]).Distinct().ToArray();

            // Blank text passes only when no suffix is allowed; "" with an empty list ends with
            // zero groups on each side and returns true.
            if (string.IsNullOrWhiteSpace(sufijos) && sufijosPrimeras2Letras.Count() > 0)
                return false;

            if (!ValidarParentesisGuiones(sufijos))
                return false;

            var sufijosAValidar = sufijos.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            var sufijosVariables = new List<string>();

            for (int i = 0; i < sufijosAValidar.Length; i++)
            {
                // The regex takes the first parenthesized text in the entry.
                if (sufijosAValidar[i][0] == 'A' || sufijosAValidar[i][0] == 'Z')
                {
                    var match = Regex.Match(sufijosAValidar[i], @"\(([^)]+)\)");
                    if (!match.Success || string.IsNullOrWhiteSpace(match.Groups[1].Value))
                        return false;
                }
                else
                {
                    // Entries ending in 00 are checked by group only; the others are kept for the
                    // exact-code check at the end.
                    if (sufijosAValidar[i].Length != 4)
                        return false;

                    if (sufijosAValidar[i].EndsWith("00") == false)
                        sufijosVariables.Add(sufijosAValidar[i]);
                }

                sufijosAValidar[i] = sufijosAValidar[i][..2];

            }

            //valido que no hayan 2 sufijos repetidos
            sufijosAValidar = sufijosAValidar.Distinct().ToArray();

            //valido que todos los sufijos validos que tenga el articulo esten en lo que escribio
            if (sufijosAValidar.Length != sufijosPrimeras2Letras.Length)
                return false;

            // Both arrays are distinct and equal in length, so comparing them position by position
            // after sorting tests set equality; a group written twice is merged by Distinct, not
            // rejected.
            Array.Sort(sufijosAValidar, StringComparer.InvariantCulture);
            Array.Sort(sufijosPrimeras2Letras, StringComparer.InvariantCulture);

            for (int i = 0; i < sufijosAValidar.Length; i++)
            {
                if (sufijosAValidar[i] != sufijosPrimeras2Letras[i])
                    return false;
            }

            //valido sufijos variables
            if (sufijosVariables.Except(sufijosNcm.Where(s => s.Codigo.Length == 4).Select(s => s.Codigo)).Any())
                return false;

            return true;
        }

        /// <summary>
        /// Well-formed text is split into entries, ordered by the SubstringUntilChar(0, "(") key of
        /// each, and rewritten with a '-' after each, which drops empty entries such as a leading
        /// '-'. Text failing ValidarParentesisGuiones comes back unchanged, and null becomes "".
        /// Example: "ZA(000042)-AA(SONY)-" becomes "AA(SONY)-ZA(000042)-".
        /// </summary>
        public static string OrdenarSufijos(string sufijos)
        {
            sufijos ??= string.Empty;
            if (ValidarParentesisGuiones(sufijos))
            {
                var sufijosAOrdenar = sufijos.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                var sb = new StringBuilder();
                foreach (var suf in sufijosAOrdenar.OrderBy(s => s.SubstringUntilChar(0, "(")))
                {
                    sb.Append(suf);
                    sb.Append('-');
                }
                return sb.ToString();
            }
            return sufijos;
        }

        /// <summary>
        /// Returns the trimmed value of the first CODE(value) match, or "" for blank text or no
        /// match; a null code or one not two characters long throws. Example: ("AA", "AA( SONY
        /// )-AB(X1)-") gives "SONY".
        /// </summary>
        public static string ObtenerValorSufijo2Letras(string sufijo, string sufijos)
        {
            if (sufijo?.Length != 2)
            {
                throw new ArgumentException("Sufijo no tiene 2 letras", nameof(sufijo));
            }
            if (string.IsNullOrWhiteSpace(sufijos))
            {
                return "";
            }
            var match = Regex.Match(sufijos, sufijo + @"\(([^)]+)\)");
            if (match.Success)
            {
                return match.Groups[1].Value?.Trim() ?? "";
            }
            return "";
        }

        /// <summary>
        /// Matches the group, two digits and '-', not right after '(' and not followed by word or
        /// space characters and a ')', so text inside a value is skipped; returns the first four
        /// characters of the first hit. Example: ("XY", "AA(SONY)-XY01-") gives "XY01".
        /// </summary>
        public static string ObtenerValorSufijo4Letras(string primeras2LetrasSufijo, string sufijos)
        {
            if (primeras2LetrasSufijo?.Length != 2)
            {
                throw new ArgumentException("primeras2LetrasSufijo no tiene 2 letras", nameof(primeras2LetrasSufijo));
            }
            if (string.IsNullOrWhiteSpace(sufijos))
            {
                return "";
            }
            var match = Regex.Match(sufijos, @"(?<!\()" + primeras2LetrasSufijo + @"[0-9]{2}-(?![\w\s]*[\)])");
            if (match.Success)
            {
                return match.Groups[0].Value?[..4] ?? "";
            }
            return "";
        }

        /// <summary>
        /// An existing non-blank value wins: when CODE(value) is present, its value span is
        /// rewritten with the current trimmed value, or with the new one if the current trims to
        /// empty, after replacing delimiter characters. When absent, CODE(value)- is appended only
        /// if the code is in sufijosDistintos. Example: ("AA", "SONY", "AB(X1)-", [AA, AB]) gives
        /// "AB(X1)-AA(SONY)-".
        /// </summary>
        public static string IngresarValorDeSufijo2LetrasEnSufijos(string sufijo, string valor, string? sufijos, IEnumerable<string> sufijosDistintos)
        {
            if (sufijo?.Length != 2)
            {
                throw new ArgumentException("Sufijo debe tener 2 letras", nameof(sufijo));
            }
            if (string.IsNullOrWhiteSpace(sufijos))
            {
                sufijos = "";
            }
            var match = Regex.Match(sufijos, sufijo + @"\(([^)]+)\)");
            if (match.Success)
            {
                var start = match.Groups[1].Index;
                var end = match.Groups[1].Index + match.Groups[1].Length;
                var valorActual = ObtenerValorSufijo2Letras(sufijo, sufijos);
                if (valorActual != "")
                {
                    valor = valorActual;
                }
                return sufijos[..start] + ReemplazarCaracteresInvalidosSufijos(valor) + sufijos[end..];
            }
            else
            {
                if (sufijosDistintos.Contains(sufijo))
                {
                    // Blank input has become "" and so gains a leading '-', giving "-AA(SONY)-"; a
                    // later OrdenarSufijos drops that empty entry.
                    if (!sufijos.EndsWith("-"))
                        sufijos += '-';
                    sufijos += sufijo + "(" + ReemplazarCaracteresInvalidosSufijos(valor) + ")-";
                }
            }
            return sufijos;
        }

        /// <summary>
        /// Characters blanked in values; hyphen, parentheses and '@' are ones
        /// ValidarParentesisGuiones refuses inside a value.
        /// </summary>
        static readonly char[] caracteresInvalidosSufijos = new char[] { '-', ')', '(', '@', '－', '=' };

        /// <summary>
        /// Replaces each listed character with a space, keeping the length; null becomes "".
        /// Example: "A-B(C)" becomes "A B C ".
        /// </summary>
        public static string ReemplazarCaracteresInvalidosSufijos(string str)
        {
            str ??= "";

            StringBuilder sb = new();
            for (int i = 0; i < str.Length; i++)
            {
                if (caracteresInvalidosSufijos.Contains(str[i]))
                {
                    sb.Append(' ');
                }
                else
                {
                    sb.Append(str[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// For each candidate code in the allowed groups that SufijosParcial lacks as
        /// CODE(non-empty value), builds CODE(value)- from article fields and puts these, in
        /// candidate order and unsorted, before the partial text run through CorregirSufijos; the
        /// result is upper-cased. ArticuloProcesoExcel uses AR where other articles use AS.
        /// Example: allowed AA and ZA, Marca "Acme-X", SufijoZA 42 and no partial text give
        /// "AA(ACME X)-ZA(000042)-".
        /// </summary>
        internal string GenerarSufijos(IArticuloSufijosParcial articulo)
        {
            var sufijos = articulo.SufijosParcial ?? "";

            var sufijosDistintos = sufijosNcm.Select(s => s.Codigo[..2]).Distinct().ToList();

            string[] sufijosAEvaluar;
            if (articulo is ArticuloProcesoExcel)
            {
                sufijosAEvaluar = ["AA", "AB", "AI", "AJ", "AR", "ZA", "ZB", "ZC"];
            }
            else
            {
                sufijosAEvaluar = ["AA", "AB", "AI", "AJ", "AS", "ZA", "ZB", "ZC"];
            }

            var nuevosSufijos = "";
            foreach (var sufijo in sufijosAEvaluar)
            {
                if (sufijosDistintos.Contains(sufijo))
                {
                    if (!Regex.IsMatch(sufijos, sufijo + @"\(.+?\)"))
                    {
                        string valor = "";

                        switch (sufijo)
                        {
                            case "AA":
                                valor = articulo.Marca;
                                break;
                            // Without SufijoABAI, AB takes Modelo whenever AI is also allowed,
                            // because AI then takes Codigo; only without AI does a blank Modelo
                            // fall back to Codigo.
                            case "AB":
                                if (!string.IsNullOrWhiteSpace(articulo.SufijoABAI))
                                {
                                    valor = articulo.SufijoABAI!.Truncate(20);
                                }
                                else if (sufijosDistintos.Contains("AI"))
                                {
                                    valor = articulo.Modelo?.Truncate(20);
                                }
                                else if (!string.IsNullOrWhiteSpace(articulo.Modelo))
                                {
                                    valor = articulo.Modelo.Truncate(20);
                                }
                                else
                                {
                                    valor = articulo.Codigo.Truncate(20);
                                }
                                break;
                            // Mirrors AB: SufijoABAI first, then Codigo, and Modelo only when AB
                            // isn't allowed and Codigo is blank.
                            case "AI":
                                if (!string.IsNullOrWhiteSpace(articulo.SufijoABAI))
                                {
                                    valor = articulo.SufijoABAI!.Truncate(20);
                                }
                                else if (sufijosDistintos.Contains("AB"))
                                {
                                    valor = articulo.Codigo.Truncate(20);
                                }
                                else if (!string.IsNullOrWhiteSpace(articulo.Codigo))
                                {
                                    valor = articulo.Codigo.Truncate(20);
                                }
                                else
                                {
                                    valor = articulo.Modelo.Truncate(20);
                                }
                                break;
                            case "AJ":
                                valor = articulo.Presentacion;
                                break;
                            case "AS":
                                valor = articulo.SufijoAS;
                                break;
                            case "AR":
                                valor = articulo.FechaVencimiento;
                                break;
                            case "ZA":
                                // The ToString text is left-padded with zeros to six characters.
                                valor = articulo.SufijoZA?.ToString()?.PadLeft(6, '0');
                                break;
                            case "ZB":
                                valor = articulo.SufijoZB?.ToString()?.PadLeft(6, '0');
                                break;
                            case "ZC":
                                valor = articulo.SufijoZC?.ToString()?.PadLeft(6, '0');
                                break;
                        }

                        // A null field still produces an entry with empty parentheses, such as
                        // "AA()-".
                        nuevosSufijos += $"{sufijo}({ReemplazarCaracteresInvalidosSufijos(valor)})-";
                    }
                }
            }

            sufijos = nuevosSufijos + CorregirSufijos(sufijos);

            return sufijos?.ToUpperInvariant();
        }

        /// <summary>
        /// Normalizes the text, then fills each code through IngresarValorDeSufijo2LetrasEnSufijos,
        /// so existing non-blank values win and missing allowed codes are appended; AA is tried
        /// whenever Marca is non-blank and left to that method's membership check. Both AR and AS
        /// are handled here, and the result is sorted and upper-cased.
        /// </summary>
        internal string CargarSufijosQueFaltan(string sufijos, IArticuloSufijosParcial articulo)
        {
            var sufijosDistintos = sufijosNcm.Select(s => s.Codigo[..2]).Distinct().ToList();
            sufijos = CorregirSufijos(sufijos);

            if (!string.IsNullOrWhiteSpace(articulo.Marca))
            {
                sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AA", articulo.Marca.Truncate(20), sufijos, sufijosDistintos);
            }
            if (sufijosDistintos.Contains("AB"))
            {
                if (!string.IsNullOrWhiteSpace(articulo.SufijoABAI))
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AB", articulo.SufijoABAI!.Truncate(20), sufijos, sufijosDistintos);
                }
                else if (!string.IsNullOrWhiteSpace(articulo.Modelo))
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AB", articulo.Modelo.Truncate(20), sufijos, sufijosDistintos);
                }
                else if (!sufijosDistintos.Contains("AI"))
                {
                    // Codigo goes to AB only when AI isn't allowed, since AI takes Codigo
                    // otherwise.
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AB", articulo.Codigo?.Truncate(20), sufijos, sufijosDistintos);
                }
            }
            if (sufijosDistintos.Contains("AI"))
            {
                if (!string.IsNullOrWhiteSpace(articulo.SufijoABAI))
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AI", articulo.SufijoABAI!.Truncate(20), sufijos, sufijosDistintos);
                }
                else
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AI", articulo.Codigo.Truncate(20), sufijos, sufijosDistintos);
                }
            }
            if (sufijosDistintos.Contains("AJ"))
            {
                if (!string.IsNullOrWhiteSpace(articulo.Presentacion))
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AJ", articulo.Presentacion, sufijos, sufijosDistintos);
                }
            }
            if (sufijosDistintos.Contains("AR"))
            {
                if (!string.IsNullOrWhiteSpace(articulo.FechaVencimiento))
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AR", articulo.FechaVencimiento, sufijos, sufijosDistintos);
                }
            }
            if (sufijosDistintos.Contains("AS"))
            {
                if (!string.IsNullOrWhiteSpace(articulo.SufijoAS))
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("AS", articulo.SufijoAS, sufijos, sufijosDistintos);
                }
            }

            if (sufijosDistintos.Contains("ZA"))
            {
                if (articulo.SufijoZA != null)
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("ZA", articulo.SufijoZA.ToString()!.PadLeft(6, '0'), sufijos, sufijosDistintos);
                }
            }
            if (sufijosDistintos.Contains("ZB"))
            {
                if (articulo.SufijoZB != null)
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("ZB", articulo.SufijoZB.ToString()!.PadLeft(6, '0'), sufijos, sufijosDistintos);
                }
            }
            if (sufijosDistintos.Contains("ZC"))
            {
                if (articulo.SufijoZC != null)
                {
                    sufijos = IngresarValorDeSufijo2LetrasEnSufijos("ZC", articulo.SufijoZC.ToString()!.PadLeft(6, '0'), sufijos, sufijosDistintos);
                }
            }

            return OrdenarSufijos(sufijos)?.ToUpperInvariant();
        }

        /// <summary>
        /// Blanks delimiter characters in every uppercase CODE(value) and pads Z values with zeros
        /// to six characters, then adds a trailing '-' if missing and sorts. Blank or null text
        /// returns unchanged. Example: "ZA(42)" becomes "ZA(000042)-".
        /// </summary>
        static string CorregirSufijos(string sufijos)
        {
            if (!string.IsNullOrWhiteSpace(sufijos))
            {
                // A value here stops only at ')', so it can hold '(' or '-'; blanking them lets
                // the entry pass ValidarParentesisGuiones later, as "AA(A-B)" becomes "AA(A B)-".
                // Lower-case codes aren't matched.
                var clavesValores = Regex.Matches(sufijos, @"([A-Z]{2})\(([^)]+)\)")
                    .Cast<Match>()
                    .Where(m => m.Success)
                    .Select(m => new { Clave = m.Groups[1].Value, Valor = m.Groups[2].Value })
                    .ToList();

                foreach (var sufijo in clavesValores)
                {
                    // The span is searched again on the current text because an earlier padding or
                    // replacement can shift positions.
                    var match = Regex.Match(sufijos, sufijo.Clave + @"\(([^)]+)\)");
                    var start = match.Groups[1].Index;
                    var end = match.Groups[1].Index + match.Groups[1].Length;

                    var valorActual = sufijo.Valor;
                    if (sufijo.Clave.StartsWith("Z"))
                    {
                        valorActual = valorActual.PadLeft(6, '0');
                    }

                    sufijos = sufijos[..start] + ReemplazarCaracteresInvalidosSufijos(valorActual) + sufijos[end..];
                }

                if (!sufijos.EndsWith("-"))
                    sufijos += '-';

                sufijos = OrdenarSufijos(sufijos);
            }
            return sufijos;
        }

        /// <summary>
        /// A non-blank string must end with '-', parentheses must pair without nesting, and '(',
        /// '-' or '@' can't appear inside them; since the final '-' can't sit inside, an unclosed
        /// '(' always fails. Whitespace-only text passes, and every caller passes a non-null
        /// string.
        /// </summary>
        static bool ValidarParentesisGuiones(string sufijos)
        {
            if (!string.IsNullOrWhiteSpace(sufijos) && !sufijos.EndsWith("-"))
            {
                return false;
            }

            bool adentroParentesis = false;

            for (int i = 0; i < sufijos.Length; i++)
            {
                if (adentroParentesis)
                {
                    if (sufijos[i] == '(' || sufijos[i] == '-' || sufijos[i] == '@')
                    {
                        return false;
                    }
                    if (sufijos[i] == ')')
                    {
                        adentroParentesis = false;
                    }
                }
                else
                {
                    if (sufijos[i] == '(')
                    {
                        adentroParentesis = true;
                    }
                    else if (sufijos[i] == ')')
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps each CODE(value)- entry whose value has no parentheses or '-' to its value, empty
        /// ones included; fixed codes are ignored and a repeated code keeps its last value.
        /// Example: "AA(SONY)-XY01-ZA(000042)-" gives AA to SONY and ZA to 000042.
        /// </summary>
        internal static Dictionary<string, string> ObtenerValoresSufijos(string? sufijos)
        {
            var dict = new Dictionary<string, string>();
            if (string.IsNullOrWhiteSpace(sufijos))
            {
                return dict;
            }
            var matches = Regex.Matches(sufijos, @"([A-Z]{2})\(([^()-]*?)\)-");
            foreach (Match match in matches)
            {
                if (match.Success)
                {
                    dict[match.Groups[1].Value] = match.Groups[2].Value;
                }
            }

            return dict;
        }
    }
}
