using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace Privenex.Util.Ale
{
	public static class MetodosExtension
	{
		public static IEnumerable<TSource> DistinctBy<TSource,TProp>(this IEnumerable<TSource> source, Func<TSource, TProp> keySelector) {
			var knownKeys = new HashSet<TProp>();
			foreach (TSource element in source) {
				// Lazy and order-preserving: the first element seen for each key wins, and later
				// elements with an equal key are skipped.
				if (knownKeys.Add(keySelector(element))) yield return element;
			}
		}

		public static string SacarTildes(this String valor)
		{
			if(valor == null) return null;
			// FormD splits accented letters into a base letter plus combining marks. Those marks
			// are dropped, then FormC recomposes what remains.
			var aux = valor.Normalize(NormalizationForm.FormD);
			StringBuilder sb = new StringBuilder();
			
			for (int i = 0; i < aux.Length; i++)
			{
				if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(aux[i]) != System.Globalization.UnicodeCategory.NonSpacingMark)
				{
					sb.Append(aux[i]);
				}
			}

			return sb.ToString().Normalize(NormalizationForm.FormC);
		}

		public static void Replace<T>(this IList<T> list, T oldItem, T newItem)
		{
			// IndexOf returns -1 when oldItem is absent, so RemoveAt throws. Only the first
			// occurrence is replaced.
			var i = list.IndexOf(oldItem);
			list.RemoveAt(i);
			list.Insert(i,newItem);
		}

		/// <summary>
		/// Determines whether any element of a sequence contains duplicate values.
		/// </summary>
		/// <typeparam name="TSource">The type of the elements of <paramref name="source"/>.</typeparam>
		/// <param name="source">The sequence to check for duplicate values.</param>
		/// <returns><see langword="true"/> if the source sequence contains duplicate 
		/// elements; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="source"/> is <see langword="null"/>.</exception>
		public static Boolean AnyDuplicates<TSource>(this IEnumerable<TSource> source) {
			if (source == null) throw new ArgumentNullException("source");
			var knownKeys = new HashSet<TSource>();
			// Any stops at the first key already present, so the rest of the sequence is not
			// enumerated.
			return source.Any(s => !knownKeys.Add(s));
		}

		/// <summary>
		/// Determines whether any element of a sequence contains duplicate values.
		/// </summary>
		/// <typeparam name="TSource">The type of the elements of <paramref name="source"/>.</typeparam>
		/// <typeparam name="TKey">The input type of <paramref name="keySelector"/>.</typeparam>
		/// <param name="source">The sequence to check for duplicate values.</param>
		/// <param name="keySelector">The function used to obtain a duplicable key from an element of a sequence.</param>
		/// <returns><see langword="true"/> if the source sequence contains duplicate keys; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="source"/> is <see langword="null"/> or Occurs when <paramref name="keySelector"/> is <see langword="null"/>.</exception>
		public static Boolean AnyDuplicates<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) {
			if (source == null) throw new ArgumentNullException("source");
			if (keySelector == null) throw new ArgumentNullException("keySelector");
			var knownKeys = new HashSet<TKey>();
			return source.Any(s => !knownKeys.Add(keySelector(s)));
		}

		/// <summary>
		/// Indica si este numero de CUIT es correcto.
		/// </summary>
		/// <returns>true si el CUIT es correcto, false si no llega a serlo.</returns>
		public static bool ValidarCuit (this String cuit) {
			if (cuit == null) return false;
			if (cuit.Length != 11) return false;

			int[] codigos = { 5, 4, 3, 2, 7, 6, 5, 4, 3, 2 };
			char[] caracteres = cuit.ToCharArray();

			int calculo = 0;

			for (int i = 0; i < codigos.Length; i++) {
				// Throws FormatException if any of the first ten characters is not a digit.
				// Hyphenated input already fails the length test.
				calculo += int.Parse(caracteres[i].ToString()) * codigos[i];
			}

			// Modulus-11 check over the first ten digits with fixed weights. A remainder of 1 is
			// mapped to 9, 0 stays 0, and anything else gives 11 minus the remainder.
			int resultado = calculo%11;

			int codigoVerificacion = (resultado == 1)? 9 : (resultado == 0)? 0 : 11 - resultado;

			// The eleventh character is the check digit and must equal the computed value.
			return (int.Parse(cuit.Substring(10)) == codigoVerificacion);
		}
	}
}
