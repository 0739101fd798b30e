using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Privenex.Zaltano4.DA
{
    public class ValidadorSufijos
    {
        private readonly List<global::Privenex.Zaltano4.Entidades.Sufijo> sufijos;
        private readonly IUIValidacionSufijos uiValidacionSufijos;

        internal ValidadorSufijos(IEnumerable<global::Privenex.Zaltano4.Entidades.Sufijo> sufijos, IUIValidacionSufijos uiValidacionSufijos = null)
        {
            // Sorting by Codigo keeps the 4-letter codes that share a 2-letter prefix next to each
            // other, which the grouping loops rely on. A null list becomes an empty one, so later
            // code never sees null.
            this.sufijos = sufijos?.OrderBy(s => s.Codigo).ToList() ?? new List<global::Privenex.Zaltano4.Entidades.Sufijo>();
            this.uiValidacionSufijos = uiValidacionSufijos;
        }

        public IEnumerable<global::Privenex.Zaltano4.Entidades.Sufijo> GetSufijosNcm()
        {
            // Returns a copy, so callers cannot reorder or change the sorted list that grouping
            // depends on.
            return new List<global::Privenex.Zaltano4.Entidades.Sufijo>(this.sufijos);
        }

        /// <summary>
        /// Ingresa los sufijos para un NCM
        /// </summary>
        /// <param name="marca">Marca del producto que se está ingresando</param>
        /// <param name="modelo">Modelo del producto que se está ingresando</param>
        /// <param name="nroArticulo">Número de artículo del producto que se está ingresando</param>
        /// <param name="noIngresarSiSonValidos">Si es True, elimina del campo sufijoActual los sufijos AR y AI (los que no validan por SIM), y
        /// retorna false para anularActual si el resultado Item1 de esta función es false</param>
        /// <param name="valorSufijoActual">Sufijos que se encuentran actualmente en el campo del sufijo. Ej: "AB(00-TXXXX)-ZZ(000000)-XX(GT)-"</param>
        /// <returns>
        /// (bool, string), donde el bool es si se debe anular el registro y la string es la sufijos ingresado.
        /// En la modificación masiva en caso de no poder ingresar por SIM, el sufijo debe modificarse a nuevo y
        /// no ingresarle sufijo, por ende solo se retorna anular true en ese caso.
        /// </returns>
        /// <exception cref="InvalidOperationException"></exception>
        public (bool, string) IngresarSufijos(string marca, string modelo, string nroArticulo, bool noIngresarSiSonValidos, string valorSufijoActual = "")
        {
            // Entry needs a UI to ask with, so calling without one throws.
            if (this.uiValidacionSufijos == null)
            {
                throw new InvalidOperationException("No hay UIValidacionSufijos");
            }

            // With no suffixes for the NCM there is nothing to enter. The user is told, and an
            // empty value is returned without voiding.
            if (this.sufijos == null || this.sufijos.Count == 0)
            {
                this.uiValidacionSufijos.MostrarMensajeNcmNoTieneSufijos();
                return (false, "");
            }

            // When the current value already passes validation, only the AR suffix is asked for
            // again. Every other suffix is kept as it is.
            if (noIngresarSiSonValidos && this.ValidarSufijos(valorSufijoActual))
            {
                var sufijoAR = this.sufijos.FirstOrDefault(s => s.Codigo == "AR");
                if (sufijoAR != null)
                {
                    var valorSufijoAR = "";

                    if (valorSufijoActual != "")
                    {
                        valorSufijoAR = ReemplazarCaracteresInvalidosSufijos(ObtenerValorSufijo2Letras("AR", valorSufijoActual));
                    }

                    var (ingresado, valorSufijoAR_Modificado) = uiValidacionSufijos.IngresarSufijoTexto(sufijoAR.Codigo, sufijoAR.Detalle, false, valorSufijoAR);

                    if (ingresado)
                    {
                        // Every "AR(...)" occurrence in the current value is rewritten with the
                        // newly entered text.
                        var valorSufijoARLimpio = ReemplazarCaracteresInvalidosSufijos(valorSufijoAR_Modificado);
                        return (false, Regex.Replace(valorSufijoActual, "AR\\(([^)]+)\\)", m => "AR(" + valorSufijoARLimpio + ")"));
                    }

                    // Cancelling the AR prompt asks the caller to void the record.
                    return (true, null);
                }

                // Without an AR code for this NCM, the valid current value is returned unchanged.
                return (false, valorSufijoActual);
            }

            var sb = new System.Text.StringBuilder();
            var agruparSufijos = new List<global::Privenex.Zaltano4.Entidades.Sufijo>();

            for (var i = 0; i < this.sufijos.Count; i++)
            {
                if (this.sufijos[i].Codigo.Length == 2)
                {
                    var valorSufijo = "";
                    if (valorSufijoActual != "")
                    {
                        valorSufijo = ObtenerValorSufijo2Letras(this.sufijos[i].Codigo, valorSufijoActual);
                    }

                    if (string.IsNullOrWhiteSpace(valorSufijo))
                    {
                        if (this.sufijos[i].Codigo == "AB")
                        {
                            // With AI present, AB always takes the model, even if it is blank.
                            // Otherwise it falls back to the article number.
                            if (this.sufijos.Select(s => s.Codigo).Contains("AI"))
                            {
                                valorSufijo = modelo;
                            }
                            else if (!string.IsNullOrWhiteSpace(modelo))
                            {
                                valorSufijo = modelo;
                            }
                            else if (!string.IsNullOrWhiteSpace(nroArticulo))
                            {
                                valorSufijo = nroArticulo;
                            }
                        }
                        else if (this.sufijos[i].Codigo == "AI")
                        {
                            // Likewise AI takes the article number, falling back to the model only
                            // when AI is absent.
                            if (this.sufijos.Select(s => s.Codigo).Contains("AI"))
                            {
                                valorSufijo = nroArticulo;
                            }
                            else if (!string.IsNullOrWhiteSpace(nroArticulo))
                            {
                                valorSufijo = nroArticulo;
                            }
                            else if (!string.IsNullOrWhiteSpace(modelo))
                            {
                                valorSufijo = modelo;
                            }
                        }
                        else if (this.sufijos[i].Codigo == "AA")
                        {
                            valorSufijo = marca;
                        }
                    }

                    // Codes starting with 'Z' are special operations and get numeric handling
                    // instead of character cleaning.
                    var operacionEspecial = this.sufijos[i].Codigo[0] == 'Z';

                    if (operacionEspecial)
                    {
                        // Se tiene que poder, por SIM, poner una operación especial con número de formulario
                        // menos de 6 numeros, eliminar los ceros para que no rompa al validar
                        valorSufijo = valorSufijo.TrimStart('0');
                    }
                    else if (!string.IsNullOrWhiteSpace(valorSufijo))
                    {
                        valorSufijo = ReemplazarCaracteresInvalidosSufijos(valorSufijo);
                    }

                    var (ingresado, valorSufijoModificado) = this.uiValidacionSufijos.IngresarSufijoTexto(this.sufijos[i].Codigo, this.sufijos[i].Detalle, operacionEspecial, valorSufijo);

                    // Cancelling any single prompt abandons the whole entry. The text built so far
                    // is discarded and (true, null) is returned.
                    if (!ingresado)
                    {
                        return (true, null);
                    }
                    else
                    {
                        // Only AB and AI are cut to 20 characters. Longer values for other codes
                        // are kept whole.
                        if (valorSufijoModificado.Length > 20)
                        {
                            // Si son sufijos AB o AI, acortamos la descripción a 20 caracteres si es mayor
                            if (this.sufijos[i].Codigo == "AB" || this.sufijos[i].Codigo == "AI")
                            {
                                valorSufijoModificado = valorSufijoModificado.Substring(0, 20);
                            }
                        }
                        // Separator characters in the value are replaced so that the
                        // "CODE(value)-" layout can still be parsed by ValidarSufijos and the
                        // extractors.
                        sb.Append(this.sufijos[i].Codigo + "(" + ReemplazarCaracteresInvalidosSufijos(valorSufijoModificado) + ")-");
                    }
                }
                else if (this.sufijos[i].Codigo.Length == 4)
                {
                    // The first code of a prefix group starts a new list with a synthetic
                    // "NINGUNO" option ending in "00". For example, BA01 and BA02 give the list
                    // BA00, BA01, BA02.
                    if (i == 0 || this.sufijos[i - 1].Codigo.Substring(0, 2) != this.sufijos[i].Codigo.Substring(0, 2))
                    {
                        agruparSufijos.Clear();

                        var noSeleccionado = new global::Privenex.Zaltano4.Entidades.Sufijo()
                        {
                            SIM = this.sufijos[i].SIM,
                            Codigo = this.sufijos[i].Codigo.Substring(0, 2) + "00",
                            Norma = this.sufijos[i].Norma,
                            Detalle = "NINGUNO"
                        };

                        agruparSufijos.Add(noSeleccionado);
                    }

                    agruparSufijos.Add(this.sufijos[i]);

                    // Only the last code of a group triggers the prompt, so each 2-letter prefix
                    // gets exactly one listbox with all its options.
                    if (i == this.sufijos.Count - 1 || this.sufijos[i + 1].Codigo.Substring(0, 2) != this.sufijos[i].Codigo.Substring(0, 2))
                    {
                        string valorSufijo = "";
                        if (valorSufijoActual != "")
                        {
                            // Pre-selects the option already present in the current value, such as
                            // "BA02" taken from "...BA02-...".
                            valorSufijo = ObtenerValorSufijo4Letras(this.sufijos[i].Codigo.Substring(0, 2), valorSufijoActual);
                        }
                        
                        var (ingresado, resultadoSufijo) = this.uiValidacionSufijos.IngresarSufijoListbox(this.sufijos[i].Codigo.Substring(0, 2), agruparSufijos, valorSufijo);

                        if (!ingresado)
                        {
                            return (true, null);
                        }

                        sb.Append(resultadoSufijo + "-");
                    }
                }
            }

            return (false, sb.ToString());
        }

        private static string ObtenerValorSufijo2Letras(string sufijo, string valorSufijoActual)
        {
            if (string.IsNullOrWhiteSpace(valorSufijoActual))
            {
                return "";
            }

            // Captures the text inside the first pair of parentheses that follows the code. If
            // none is found, the result is "".
            var m = Regex.Match(valorSufijoActual, sufijo + "\\(([^)]+)\\)");
            if (m.Success)
            {
                return m.Groups[1].Value;
            }

            return "";
        }

        private static string ObtenerValorSufijo4Letras(string primeras2LetrasSufijo, string valorSufijoActual)
        {
            if (string.IsNullOrWhiteSpace(valorSufijoActual))
            {
                return "";
            }

            // Looks for the prefix, two digits and a hyphen. For example, "BA02-" yields "BA02".
            var m = Regex.Match(valorSufijoActual, primeras2LetrasSufijo + "[0-9]{2}-");
            if (m.Success)
            {
                return m.Value.Substring(0, 4);
            }

            return "";
        }

        /// <summary>
        /// Bulk spreadsheet entry. It collects every suffix missing from at least one of the
        /// existing strings and asks for each only once. The returned bool is true when the user
        /// cancelled.
        /// </summary>
        public (bool, IDictionary<string, (string, bool)>) IngresarSufijosAutomaticoProcesoExcel(IEnumerable<string> sufijosExistentes)
        {
            var sufijosValoresIngresados = new Dictionary<string, (string, bool)>();

            // sufijos no ingresados en los sufijosExistentes (En el alta de producto hay distintos ColorXSizingExcel o
            // ColorXTallaExcel, y se necesita ingresar los sufijos que no están en ninguno de los sufijosExistentes)
            var sufijosFaltanIngresar = new Dictionary<string, global::Privenex.Zaltano4.Entidades.Sufijo>();

            var sufijosSinParametros = this.sufijos.Where(s => s.Codigo.Length == 2).ToList();
            var sufijosConParametros = this.sufijos.Where(s => s.Codigo.Length == 4).GroupBy(s => s.Codigo.Substring(0, 2)).ToList();

            foreach (var sufijosExistente in sufijosExistentes)
            {
                foreach (var s in sufijosSinParametros)
                {
                    var valorSufijo = ObtenerValorSufijo2Letras(s.Codigo, sufijosExistente);

                    if (string.IsNullOrWhiteSpace(valorSufijo))
                    {
                        // Keying by Codigo collapses the same missing suffix reported by several
                        // existing strings into one prompt.
                        sufijosFaltanIngresar[s.Codigo] = s;
                    }
                }

                foreach (var sufijos in sufijosConParametros)
                {
                    var valorSufijo = ObtenerValorSufijo4Letras(sufijos.Key, sufijosExistente);

                    if (string.IsNullOrWhiteSpace(valorSufijo))
                    {
                        // A prefix group is missing as a whole, so all its options are offered
                        // again.
                        foreach (var s in sufijos)
                        {
                            sufijosFaltanIngresar[s.Codigo] = s;
                        }
                    }
                }
            }

            // Re-sorting restores prefix adjacency for the grouping below, since dictionary order
            // is not guaranteed.
            var sufijosAIngresar = sufijosFaltanIngresar.Values.OrderBy(s => s.Codigo).ToList();
            var sufijosAIngresar4Letras = new List<global::Privenex.Zaltano4.Entidades.Sufijo>();

            for (var i = 0; i < sufijosAIngresar.Count; i++)
            {
                if (sufijosAIngresar[i].Codigo.Length == 2)
                {
                    var operacionEspecial = sufijosAIngresar[i].Codigo[0] == 'Z';

                    var (ingresado, valorSufijoModificado, yaIngresado) = this.uiValidacionSufijos.IngresarSufijoTextoConSobreescribir(sufijosAIngresar[i].Codigo, sufijosAIngresar[i].Detalle, operacionEspecial);

                    if (!ingresado)
                    {
                        return (true, null);
                    }
                    else
                    {
                        if (valorSufijoModificado.Length > 20)
                        {
                            // Si son sufijos AB o AI, acortamos la descripción a 20 caracteres si es mayor
                            if (sufijosAIngresar[i].Codigo == "AB" || sufijosAIngresar[i].Codigo == "AI")
                            {
                                valorSufijoModificado = valorSufijoModificado.Substring(0, 20);
                            }
                        }

                        // Keys are unique because the codes come from dictionary values. The bool
                        // records what the UI returned as already entered.
                        sufijosValoresIngresados.Add(sufijosAIngresar[i].Codigo, (valorSufijoModificado, yaIngresado));
                    }
                }
                else if (sufijosAIngresar[i].Codigo.Length == 4)
                {
                    if (i == 0 || sufijosAIngresar[i - 1].Codigo.Substring(0, 2) != sufijosAIngresar[i].Codigo.Substring(0, 2))
                    {
                        sufijosAIngresar4Letras.Clear();

                        var noSeleccionado = new global::Privenex.Zaltano4.Entidades.Sufijo()
                        {
                            SIM = sufijosAIngresar[i].SIM,
                            Codigo = sufijosAIngresar[i].Codigo.Substring(0, 2) + "00",
                            Norma = sufijosAIngresar[i].Norma,
                            Detalle = "NINGUNO"
                        };

                        sufijosAIngresar4Letras.Add(noSeleccionado);
                    }

                    sufijosAIngresar4Letras.Add(sufijosAIngresar[i]);

                    if (i == sufijosAIngresar.Count - 1 || sufijosAIngresar[i + 1].Codigo.Substring(0, 2) != sufijosAIngresar[i].Codigo.Substring(0, 2))
                    {
                        var (ingresado, resultadoSufijo, yaIngresado) = this.uiValidacionSufijos.IngresarSufijoListboxConSobreescribir(sufijosAIngresar[i].Codigo.Substring(0, 2), sufijosAIngresar4Letras);

                        if (!ingresado)
                        {
                            return (true, null);
                        }

                        // For listbox groups the selected code itself is the key, and there is no
                        // text value.
                        sufijosValoresIngresados.Add(resultadoSufijo, (null, yaIngresado));
                    }
                }
            }

            return (false, sufijosValoresIngresados);
        }

        /// <summary>
        /// Valida si el valor ingresado en el campo sufijo es válido y tiene todos los sufijos ingresados.
        /// </summary>
        /// <param name="valorSufijos"></param>
        /// <returns></returns>
        public bool ValidarSufijos(string valorSufijos)
        {
            // Comprobar que tiene todos los sufijos requeridos

            // El string que se pasa como parámetro vale (como ejemplo) "AI(01ZX)-TXXXX-..."
            // Como no se sabe el número entre paréntesis, me dejo los parámetros para después

            var sufijosAIngresar = this.sufijos.Select(s => s.Codigo.Substring(0, 2)).Distinct().ToArray(); // El Distinct es importante! porque pueden haber sufijos con el mismo Codigo en NCMsSim (agrupar sufijos con parámetros)

            // An empty field is valid only when the NCM requires no suffix.
            if (string.IsNullOrWhiteSpace(valorSufijos))
            {
                return sufijosAIngresar.Length == 0;
            }

            // A structural check runs first, so the splitting below can rely on balanced
            // parentheses and a trailing '-'.
            if (!ValidarParentesisGuiones(valorSufijos))
            {
                return false;
            }

            // Cortar el string en la posición de los "-"
            var arraySufijos = valorSufijos.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries).ToArray();

            var sufijosIngresados = new List<string>();

            // El arraySufijos debe tener todos los prefijos exactos de sufijosAIngresar
            for (var i = 0; i < arraySufijos.Length; i++)
            {
                // Si el primer caracter es un "A" es un sufijo sin parámetros
                if (arraySufijos[i][0] == 'A' || arraySufijos[i][0] == 'Z')
                {
                    // Entries starting with 'A' or 'Z' need a non-empty value in parentheses.
                    var m = Regex.Match(arraySufijos[i], "\\(([^)]+)\\)");
                    if (!m.Success || string.IsNullOrWhiteSpace(m.Groups[1].Value))
                    {
                        return false;
                    }

                    if (arraySufijos[i][0] == 'Z')
                    {
                        // Solo para Z validamos que el valor ingresado tenga el formato: numero de 6 digitos
                        m = Regex.Match(arraySufijos[i], "\\(([0-9]{6})\\)");

                        if (!m.Success)
                        {
                            return false;
                        }
                    }

                    continue;
                }

                // Como no empieza con "A" es un sufijo con parámetros
                var parametrosSufijos = arraySufijos[i].Length - 4;

                if (parametrosSufijos != 0)
                {
                    return false;
                }

                // A code ending in "00" means no option was chosen. Its prefix still counts as
                // present, but it is left out of the membership check below.
                if (!arraySufijos[i].EndsWith("00"))
                {
                    sufijosIngresados.Add(arraySufijos[i]);
                }
            }

            // Required and entered suffixes are compared by 2-letter prefix, so the counts must
            // match exactly. Both missing and extra prefixes fail.
            arraySufijos = arraySufijos.Select(a => a.Substring(0, 2)).Distinct().ToArray(); // Importante el Distinct porque para los sufijos con parametros hay mas de uno iniciano por 2 caracteres

            // Contar si la cantidad de prefijos coincide con los requeridos
            if (arraySufijos.Length != sufijosAIngresar.Length)
            {
                return false;
            }

            // Ordenar por codigo
            Array.Sort(arraySufijos, StringComparer.InvariantCulture);
            // Both arrays are sorted the same way, so equal sets line up position by position.
            Array.Sort(sufijosAIngresar, StringComparer.InvariantCulture);

            // Comprobar que tengan todos los sufijos requeridos    (Item1Ordenado != Item2Ordenado => ERROR)
            for (var i = 0; i < arraySufijos.Length; i++)
            {
                if (arraySufijos[i] != sufijosAIngresar[i])
                {
                    return false;
                }
            }

            // Comprobar que en sufijosIngresados no tenga sufieros que NO se corresponden con los sufijoAIngresar
            // Como se hace un filtro en sufijosIngresados eliminando los que terminan en 00, no se puede usar sufijosValidos.Except(sufijosIngresados)
            if (sufijosIngresados.Except(this.sufijos.Where(s => s.Codigo.Length == 4).Select(s => s.Codigo)).Any())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AB takes precedence. AI is used only when AB has no value.
        /// </summary>
        public static string ObtenerSufijoModelo(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return "";
            }

            var s = ObtenerValorSufijo2Letras("AB", str);
            if (!string.IsNullOrWhiteSpace(s))
            {
                return s;
            }

            return ObtenerValorSufijo2Letras("AI", str);
        }

        public static string ReemplazarCaracteresInvalidosSufijos(string str)
        {
            // Hyphens, parentheses, '@' and the full-width hyphen are all turned into spaces, so
            // entered text cannot break the suffix layout. A null input gives "".
            return (str ?? "").Replace("-", " ").Replace("(", " ").Replace(")", " ").Replace("@", " ").Replace("－", " ");
        }

        private static bool ValidarParentesisGuiones(string valorSufijos)
        {
            if (!string.IsNullOrWhiteSpace(valorSufijos))
            {
                // A non-blank value must end with '-'. For example, "AA(X)-BA01-" passes, while
                // "AA(X)-BA01" fails.
                if (!valorSufijos.EndsWith("-")) return false;

                var ingresandoParentesis = false;

                for (var i = 0; i < valorSufijos.Length; i++)
                {
                    if (ingresandoParentesis)
                    {
                        // Si ya se ingreso '(' entonces no puede volver a ingresar '(' ni '-' ni cerrar con ')'
                        if (valorSufijos[i] == '(' || valorSufijos[i] == '-' || valorSufijos[i] == '@')
                        {
                            return false;
                        }
                        if (valorSufijos[i] == ')')
                        {
                            ingresandoParentesis = false;
                        }
                    }
                    else
                    {
                        if (valorSufijos[i] == '(')
                        {
                            ingresandoParentesis = true;
                        }
                        else if (valorSufijos[i] == ')')
                        {
                            // A ')' with no matching '(' is rejected.
                            return false;
                        }
                    }
                }
            }

            return true;
        }
    }
}
