/*
 * Extension helpers for the Selderix processing: they format dates, strings and XML element
 * values, and they validate an ArticuloSelderix. Validar resets the article's Estado to Valido and
 * asks MetodosNCM to check and normalize the NCM. It writes the normalized code back, then runs
 * quantity and suffix checks in a fixed order, stopping at the first failure and recording it in
 * Estado. MensajeError turns that Estado into a readable message. The nullable AgregarElemento
 * overloads give null a default text: "0", zero with the requested decimals, or an empty string.
 */
using System;
using Privenex.LibProcesoSelderix.Entidades;
using System.Xml.Linq;
using System.Globalization;

namespace Privenex.LibProcesoSelderix
{
	public static class MetodosExtension
	{
		#region DataType Extension

		/// <summary>
		/// Builds a 17-digit stamp (year, month, day, hour, minute, second, milliseconds) whose
		/// text order matches chronological order.
		/// </summary>
		public static string GenerarTimeStamp(this DateTime fecha)
		{
			return fecha.ToString("yyyyMMddHHmmssfff");
		}

		public static string SafeTrim(this string str)
		{
			if (str == null)
			{
				return null;
			}
			return str.Trim();
		}

		/// <summary>
		/// Returns the text between the first '(' and the first ')' after it, so "AB(12)C(3)" gives
		/// "12". It returns null when the input is empty or either bracket is missing, and "()"
		/// gives an empty string.
		/// </summary>
		public static string ValorEntreParentesis(this string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return null;
			}
			var desde = str.IndexOf("(");
			if (desde == -1)
			{
				return null;
			}
			var hasta = str.IndexOf(")", desde);
			if (hasta == -1)
			{
				return null;
			}
			return str.Substring(desde + 1, hasta - desde - 1);
		}

		#endregion

		#region Xml Extension

		public static void AgregarElemento(this XElement elemento, String nombreElemento, object valor)
		{
			elemento.Add(new XElement(nombreElemento, valor));
		}

		/// <summary>
		/// A null value writes "0" instead of an empty element.
		/// </summary>
		public static void AgregarElemento(this XElement elemento, String nombreElemento, int? valor)
		{
			elemento.Add(new XElement(nombreElemento, (valor ?? 0).ToString()));
		}

		/// <summary>
		/// Uses fixed-point with the invariant culture so the separator is always '.'. For example,
		/// 3.456 with the default 2 digits gives "3.46" and null gives "0.00".
		/// </summary>
		public static void AgregarElemento(this XElement elemento, String nombreElemento, decimal? valor, int digitosDecimal = 2)
		{
			elemento.Add(new XElement(nombreElemento, (valor ?? 0.0M).ToString("f" + digitosDecimal, CultureInfo.InvariantCulture)));
		}

		public static void AgregarElemento(this XElement elemento, String nombreElemento, DateTime? valor)
		{
			// A null date writes an element with empty text.
			elemento.Add(new XElement(nombreElemento, valor.HasValue ? valor.Value.ToString("dd/MM/yyyy") : ""));
		}

		#endregion

		/// <summary>
		/// Obtener mensaje descriptivo de un EstadoArticuloSelderix
		/// </summary>
		/// <param name="valor">Valor del EstadoArticuloSelderix</param>
		/// <returns>Mensaje segun enum</returns>
		public static string MensajeError(this EstadoArticuloSelderix valor)
		{
			switch (valor)
			{
				case EstadoArticuloSelderix.Valido:
					return "OK";
				case EstadoArticuloSelderix.ErrorSufijos:
					return "Error en sufijos";
				case EstadoArticuloSelderix.ErrorNcm:
					return "Error en NCM";
				case EstadoArticuloSelderix.ErrorCantidadEstadistica:
					return "Error en estadistica (cantidad)";
				case EstadoArticuloSelderix.ErrorFaltaKgNeto:
					return "Error falta kg neto";
				case EstadoArticuloSelderix.ErrorNcmDistintos:
					return "NCM en XML y en catalogo son distintos. Verificar NCM";
				case EstadoArticuloSelderix.AptoParaVolver:
					return "No esta en el catalogo";
				default:
					// Any Estado value not listed above throws rather than returning a message.
					throw new NotImplementedException("EstadoArticuloSelderix desconocido");
			}
		}

		/// <summary>
		/// Valida un articulo segun las reglas establecidas en el Pure XML
		/// </summary>
		/// <param name="articulo">Articulo</param>
		public static void Validar(this ArticuloSelderix articulo)
		{
			Logs.logger.Debug("Validando NCM " + articulo.Ncm);
			// The reset comes first so an article validated again does not keep an earlier error;
			// each failing check below overwrites Estado and returns.
			articulo.Estado = EstadoArticuloSelderix.Valido;
			var ncmCompleto = articulo.Ncm;
			// ncmCompleto is seeded with the input code, and ValidarNCM may replace it with the
			// normalized form; it is written back only when the code is accepted.
			if (MetodosNCM.ValidarNCM(articulo.Ncm, ref ncmCompleto))
			{
				articulo.Ncm = ncmCompleto;

				if (!articulo.KgNeto.HasValue)
				{
					articulo.Estado = EstadoArticuloSelderix.ErrorFaltaKgNeto;
					return;
				}
				// Any statistical unit other than "01" requires a CantidadEstadistica.
				if (!string.IsNullOrWhiteSpace(articulo.UnidadEstadistica) && articulo.UnidadEstadistica != "01")
				{
					if (!articulo.CantidadEstadistica.HasValue)
					{
						articulo.Estado = EstadoArticuloSelderix.ErrorCantidadEstadistica;
						return;
					}
				}
				// With unit "01" the statistical quantity must equal KgNeto. With KgNeto 10 and
				// CantidadEstadistica 9.5 the article fails, and a null on just one side also
				// counts as different.
				if (articulo.UnidadEstadistica == "01")
				{
					if (articulo.CantidadEstadistica != articulo.KgNeto || (articulo.CantidadEstadistica == null && articulo.KgNeto != null))
					{
						articulo.Estado = EstadoArticuloSelderix.ErrorCantidadEstadistica;
						return;
					}
				}
				// When the declared and statistical units match, the declared Cantidad must equal
				// CantidadEstadistica; two nulls compare equal and pass.
				if (articulo.UnidadDeclarada == articulo.UnidadEstadistica)
				{
					if (articulo.Cantidad != articulo.CantidadEstadistica || (articulo.Cantidad == null && articulo.CantidadEstadistica != null))
					{
						articulo.Estado = EstadoArticuloSelderix.ErrorCantidadEstadistica;
						return;
					}
				}
				Logs.logger.Debug("Validando sufijos " + articulo.Sufijos + " con NCM " + articulo.Ncm);
				// The suffix check runs last and uses the NCM already normalized above.
				if (!MetodosNCM.ValidarSufijos(articulo.Ncm, articulo.Sufijos))
				{
					articulo.Estado = EstadoArticuloSelderix.ErrorSufijos;
					return;
				}
			}
			else
			{
				articulo.Estado = EstadoArticuloSelderix.ErrorNcm;
				return;
			}
		}
	}
}
