using System.Collections.Generic;
using Newtonsoft.Json;

namespace Privenex.Zaltano4
{
	public static class ExtensionesLista
	{
		/// <summary>
		/// Copia profunda de la lista (pasando por JSON): los cambios sobre la copia no tocan los elementos originales.
		/// </summary>
		public static List<T> Copy<T>(this List<T> lista)
		{
			return lista == null ? null : JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(lista));
		}
	}
}
