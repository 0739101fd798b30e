using System;
using System.Text;

namespace Privenex.Util.Ale
{
	/// <summary>
	/// Numero romano de un entero positivo, escrito en la notacion pedida (sustractiva por defecto).
	/// </summary>
	public class RomanNumeral
	{
		static readonly int[] valores = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
		static readonly string[] simbolos = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

		readonly int valor;
		readonly RomanNumeralNotation notacion;

		public RomanNumeral(int valor, RomanNumeralNotation notacion = RomanNumeralNotation.Substractive)
		{
			if (valor < 1) throw new ArgumentOutOfRangeException("valor");
			this.valor = valor;
			this.notacion = notacion;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			int resto = valor;
			for (int i = 0; i < valores.Length; i++) {
				// En la notacion aditiva no se usan los pares sustractivos (CM, CD, XC, XL, IX, IV).
				if (notacion == RomanNumeralNotation.Additive && simbolos[i].Length == 2) continue;
				while (resto >= valores[i]) {
					sb.Append(simbolos[i]);
					resto -= valores[i];
				}
			}
			return sb.ToString();
		}
	}
}
