using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4
{
	public static class ExtensionesSufijos
	{
		/// <summary>
		/// Reemplaza por espacios los caracteres que rompen el formato de los sufijos (ver ValidadorSufijos).
		/// </summary>
		public static string ReemplazarCaracteresInvalidosSufijos(this string str)
		{
			return ValidadorSufijos.ReemplazarCaracteresInvalidosSufijos(str);
		}
	}
}
