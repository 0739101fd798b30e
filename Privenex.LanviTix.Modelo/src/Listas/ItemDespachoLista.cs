/*
 * Row model for a list of dispatch items, holding only auto-properties with no logic. Each
 * property carries a WebUtilsListaAtributo whose named arguments set a column title, the
 * MostrarEnLista and Filtro flags, an alignment and, for some columns, a TipoDato.
 */
using System;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.LanviTix.Modelo.Listas
{
    public class ItemDespachoLista
	{
		/// <summary>
		/// ID is the only property marked EsIdentificador. It is also the only one with
		/// MostrarEnLista set to false, so it is declared as a key rather than a visible column.
		/// </summary>
		[WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
		public Int32 ID
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Nro. Item", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro)]
		public String NroItem
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Posicion", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro)]
		public String Posicion
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Lista", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro)]
		public String Lista
		{
			get;
			set;
		}

		/// <summary>
		/// Origen and Procedencia both declare TipoDato Paises, though each stores a plain String.
		/// </summary>
		[WebUtilsListaAtributo(NombreColumna = "Origen", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro, TipoDato = WebUtilsTipoDatosListaEnum.Paises)]
		public String Origen
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Procedencia", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro, TipoDato = WebUtilsTipoDatosListaEnum.Paises)]
		public String Procedencia
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Unidad", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro, TipoDato = WebUtilsTipoDatosListaEnum.Unidad)]
		public String Unidad
		{
			get;
			set;
		}

		/// <summary>
		/// Cantidad is the only Decimal? column that declares a TipoDato (NumeroReal). Every
		/// Decimal? property here has Filtro false, and every String property has Filtro true.
		/// </summary>
		[WebUtilsListaAtributo(NombreColumna = "Cantidad", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato = WebUtilsTipoDatosListaEnum.NumeroReal)]
		public Decimal? Cantidad
		{
			get;
			set;
		}

		/// <summary>
		/// UnidadEstadistica shares TipoDato Unidad with Unidad but is right-aligned, whereas
		/// Unidad is centered.
		/// </summary>
		[WebUtilsListaAtributo(NombreColumna = "Unid. Est.", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato = WebUtilsTipoDatosListaEnum.Unidad)]
		public String UnidadEstadistica
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Cant. Est.", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? CantidadEstadistica
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Kilo Neto", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? KiloNeto
		{
			get;
			set;
		}

		/// <summary>
		/// FOB, Flete, Seguro and both Ajuste columns are nullable decimals, so a missing amount
		/// stays null rather than becoming zero.
		/// </summary>
		[WebUtilsListaAtributo(NombreColumna = "FOB", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? FOB
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Flete", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? Flete
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Seguro", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? Seguro
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Aj. Incluir", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? AjusteIncluir
		{
			get;
			set;
		}

		[WebUtilsListaAtributo(NombreColumna = "Aj. Deducir", MostrarEnLista = true, Filtro = false, Alineacion = WebUtilsAlineacionEnum.Derecha)]
		public Decimal? AjusteDeducir
		{
			get;
			set;
		}

		/// <summary>
		/// Ventajas is the last column and, like the other text columns, is centered and
		/// filterable.
		/// </summary>
		[WebUtilsListaAtributo(NombreColumna = "Ventajas", MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro)]
		public String Ventajas
		{
			get;
			set;
		}
	}
}
