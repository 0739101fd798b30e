/*
 * Validates NCM codes against the database through ZaltanoDA and checks an article's suffix string
 * against the suffixes stored for its NCM. ValidarNCM accepts four input lengths, rebuilds them
 * into dotted form, and either lets the data layer resolve the full code or checks that it exists.
 * It returns the result through ncmCompleto. ValidarSufijos first checks bracket and dash
 * structure, then compares the distinct two-character prefixes on both sides as sets. Each public
 * method opens and disposes its own ZaltanoDA.
 */
using Privenex.LibProcesoSelderix.Entidades;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Privenex.LibProcesoSelderix
{
	public class MetodosNCM
	{
		/// <summary>
		/// Validad NCM de input y trata de obtener NCM logico y completo si es valido
		/// </summary>
		/// <param name="ncm">Codigo de Nomenclatura Comun de Mercosur</param>
		/// <param name="ncmCompleto">Codigo de Nomenclatura Comun de Mercosur completo y logico</param>
		/// <returns>True si el formato del NCM es valido</returns>
		public static bool ValidarNCM(string ncm, ref string ncmCompleto)
		{
			if (ncm == null)
			{
				return false;
			}

			// Commas are treated as dots, so a comma-separated code is checked like the dotted
			// forms.
			ncm = ncm.Replace(',', '.');

			using (var da = new ZaltanoDA())
			{
				switch (ncm.Length)
				{
					// Eleven plain digits: the first eight become "dddd.dd.dd" and the last three
					// are passed as the extension. For example, "84713012000" gives "8471.30.12"
					// and "000".
					case 11: // 0000.00.00000
						if (ncm.Any(c => !char.IsDigit(c)))
						{
							return false;
						}
						else
						{
							var ncmStd = ncm.Substring(0, 4) + '.' + ncm.Substring(4, 2) + '.' + ncm.Substring(6, 2);
							var ncmExt = ncm.Substring(8, 3);
							return da.ValidarNcmDb(ncmStd, ncmExt, out ncmCompleto);
						}
					// The first ten characters must be digits; the rebuilt code has 15 characters
					// and is only checked for existence.
					case 12: // 0000.00.0000.00 => original
						if (ncm.Substring(0, 10).Any(c => !char.IsDigit(c)))
						{
							return false;
						}
						ncmCompleto = ncm.Substring(0, 4) + '.' + ncm.Substring(4, 2) + '.' + ncm.Substring(6, 2) + "." + ncm.Substring(8, 4);
						return da.ExisteNcm(ncmCompleto);
					// Dots are required at positions 4, 7 and 10, so "8471.30.12.000" splits into
					// "8471.30.12" and "000".
					case 14: // 0000.00.00.000
						if (ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
						{
							return false;
						}
						if (ncm.Replace(".", "").Any(c => !char.IsDigit(c)))
						{
							return false;
						}
						else
						{
							var ncmStd = ncm.Substring(0, 10);
							var ncmExt = ncm.Substring(11, 3);
							return da.ValidarNcmDb(ncmStd, ncmExt, out ncmCompleto);
						}
					case 15: // 0000.00.00.000
						if (ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
						{
							return false;
						}
						// Only the first 14 characters are checked, and the code is used as given.
						if (ncm.Substring(0, 14).Replace(".", "").Any(c => !char.IsDigit(c)))
						{
							return false;
						}
						else
						{
							ncmCompleto = ncm;
							return da.ExisteNcm(ncm);
						}
					default:
						// Any other length is rejected without a database query.
						return false;
				}
			}
		}

		public static string ObtenerDescripcionNCM(string ncm)
		{
			using (var da = new ZaltanoDA())
			{
				string ncmCompleto = "";
				// The description is looked up by the normalized code, so every accepted input
				// form resolves to the same entry; an invalid code throws ArgumentException.
				if (!ValidarNCM(ncm, ref ncmCompleto))
				{
					throw new ArgumentException("El valor " + ncm + " no es un valor valido", "ncm");
				}
				return da.ObtenerDescripcionNcm(ncmCompleto);
			}
		}

		/// <summary>
		/// Ver listado de Sufijos requeridos por determinado NCM
		/// </summary>
		/// <param name="ncm">NCM</param>
		/// <returns>Lista de sufijos requeridos</returns>
		public static IEnumerable<string> ObtenerSufijosRequeridos(string ncm)
		{
			using (var da = new ZaltanoDA())
			{
				// Returns the full SUFIJO values, whereas ValidarSufijos compares only their first
				// two characters.
				return da.ObtenerSufijos(ncm).Select(s => s.SUFIJO);
			}
		}

		/// <summary>
		/// Validar sufijos respecto del NCM
		/// </summary>
		/// <param name="ncm">NCM</param>
		/// <param name="sufijos">Sufijos</param>
		/// <returns>True si sufijos son validos</returns>
		public static bool ValidarSufijos(string ncm, string sufijos)
		{
			using (var da = new ZaltanoDA())
			{
				Logs.logger.Debug("Buscando sufijos");
				var sufijosDb = da.ObtenerSufijos(ncm);

				// Only the first two characters of each stored suffix count, and repeats collapse,
				// so "AA(x)" and "AA(y)" both become "AA".
				var sufijosConsolidados = sufijosDb.Select(s => s.SUFIJO.Substring(0, 2))
													.Distinct()
													.ToArray();

				Logs.logger.Debug("Sufijos encontrados: " + string.Join(",", sufijosConsolidados));

				// Obtener sufijos validos
				string[] sufijosEnViews;
				// An empty suffix string is valid only when the NCM has no stored suffixes.
				if (string.IsNullOrWhiteSpace(sufijos))
				{
					if (sufijosConsolidados.Length == 0)
					{
						return true;
					}
					return false;
				}

				if (!ValidarParentesisGuiones(sufijos))
				{
					return false;
				}

				Logs.logger.Debug("Dividiendo " + sufijos + " en sufijos");
				// The bracket check guarantees no '-' inside parentheses, so each piece after the
				// split is one suffix.
				sufijosEnViews = sufijos.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < sufijosEnViews.Length; i++)
				{
					// Suffixes starting with 'A' or 'Z' must carry a non-blank value in
					// parentheses: "AA(1)" passes, while "AA()" and "AA" fail.
					if (sufijosEnViews[i][0] == 'A' || sufijosEnViews[i][0] == 'Z')
					{
						var match = Regex.Match(sufijosEnViews[i], @"\((.+?)\)");
						if (!match.Success || string.IsNullOrWhiteSpace(match.Groups[1].Value))
						{
							return false;
						}
					}
					// A piece shorter than two characters rejects the whole string.
					if (sufijosEnViews[i].Length < 2)
					{
						return false;
					}
					sufijosEnViews[i] = sufijosEnViews[i].Substring(0, 2);
				}

				// eliminar duplicados
				sufijosEnViews = sufijosEnViews.Distinct().ToArray();

				// The counts are compared first; the sorted arrays are then compared position by
				// position.
				if (sufijosEnViews.Length != sufijosConsolidados.Length)
				{
					return false;
				}

				Logs.logger.Debug("Comparando listas de sufijos");
				// Ordenar y compara cada uno de los sufijos
				Array.Sort(sufijosEnViews, StringComparer.InvariantCulture);
				Array.Sort(sufijosConsolidados, StringComparer.InvariantCulture);

				for (int i = 0; i < sufijosEnViews.Length; i++)
				{
					if (sufijosEnViews[i] != sufijosConsolidados[i])
					{
						return false;
					}
				}
				return true;
			}
		}
		
		/// <summary>
		/// Scans once while tracking an open parenthesis, rejecting nesting, a ')' without '(' and
		/// a '-' inside brackets. "AA(1-2)" is false and "AA(1)-BB" is true; a '(' left open at the
		/// end still returns true.
		/// </summary>
		private static bool ValidarParentesisGuiones(string sufijos)
		{
			Logs.logger.Debug("Validando parentesis");
			var abierta = false;

			for (int i = 0; i < sufijos.Length; i++)
			{
				if(!abierta)
				{
					if(sufijos[i] == '(')
					{
						abierta = true;
						continue;
					}
					if (sufijos[i] == ')')
					{
						return false;
					}
				}
				else
				{
					// Caracteres invalidos si esta una parentesis abierta
					if(sufijos[i] == '(' || sufijos[i] == '-')
					{
						return false;
					}
					if(sufijos[i] == ')')
					{
						abierta = false;
					}
				}
			}
			return true;
		}
	}
}
