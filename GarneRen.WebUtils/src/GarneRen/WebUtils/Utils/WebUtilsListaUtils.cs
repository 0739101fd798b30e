/*
 * Turns the WebUtilsListaAtributo attributes on an object's properties into list and Excel layout:
 * which properties are shown, their headers, which hold identifiers, and how many table columns a
 * list needs. ObtenerPropiedadesListaAtributo pairs each attributed property of the first object
 * with its attribute, and the name, identifier and group helpers filter that pairing. The column
 * counters build a blank instance from the type when no objects are given, so listed types need a
 * public parameterless constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using GarneRen.General;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Models;

namespace GarneRen.WebUtils.Utils {
	public static class WebUtilsListaUtils {
		/// <summary>
		/// Bools become "Si" or "No" by comparing the trimmed, upper-cased text with TRUE, and a
		/// WebUtilsListaCampoIcono becomes its Texto; other values keep ObjetoUtils' text. The
		/// property must exist on the object's runtime type.
		/// </summary>
		public static string ObtenerValorExcel(string NombrePropiedad, object Objeto) {
			string valor = ObjetoUtils.ObtenerValorPropiedad(NombrePropiedad, Objeto);
			if (Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null) is bool) {
				if (valor.Trim().ToUpper() == "TRUE") {
					valor = "Si";
				} else {
					valor = "No";
				}
			} else if (Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null) is WebUtilsListaCampoIcono) {
				WebUtilsListaCampoIcono v = (WebUtilsListaCampoIcono)ObjetoUtils.ObtenerValorObjetoPropiedad(NombrePropiedad, Objeto);
				valor = v.Texto;
			}
			return valor;
		}
		/// <summary>
		/// When several properties are marked EsIdentificador, the last one in property order wins;
		/// with none the result is an empty string.
		/// </summary>
		public static string ObtenerID(object Objeto) {
			string ret = "";
			List<InformacionPropiedad> lip = ObtenerPropiedades(Objeto);
			foreach (InformacionPropiedad ip in lip) {
				foreach (var a in ip.Atributos) {
					if (a is WebUtilsListaAtributo) {
						WebUtilsListaAtributo la = (WebUtilsListaAtributo)a;
						if (la.EsIdentificador) {
							ret = ObjetoUtils.ObtenerValorPropiedad(ip.Nombre, Objeto);
						}
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Returns every EsIdentificador value in property order, for objects keyed by more than
		/// one property.
		/// </summary>
		public static List<string> ObtenerIDs(object Objeto) {
			List<string> ret = new List<string>();
			List<InformacionPropiedad> lip = ObtenerPropiedades(Objeto);
			foreach (InformacionPropiedad ip in lip) {
				foreach (var a in ip.Atributos) {
					if (a is WebUtilsListaAtributo) {
						WebUtilsListaAtributo la = (WebUtilsListaAtributo)a;
						if (la.EsIdentificador) {
							ret.Add(ObjetoUtils.ObtenerValorPropiedad(ip.Nombre, Objeto));
						}
					}
				}
			}
			return ret;
		}
		public static List<InformacionPropiedad> ObtenerPropiedades(object Objeto) {
			return ObjetoUtils.ObtenerPropiedades(Objeto);
		}
		public static List<InformacionPropiedad_WebUtilsListaAtributo> ObtenerPropiedadesListaAtributo(List<object> Objetos) {
			List<InformacionPropiedad_WebUtilsListaAtributo> ret = new List<InformacionPropiedad_WebUtilsListaAtributo>();
			// Only the first object's properties are read, so every object in the list is taken to
			// share its layout; sorting by MetaDataToken fixes the column order.
			List<InformacionPropiedad> lip = ObjetoUtils.ObtenerPropiedades(Objetos.FirstOrDefault());
			lip = lip.OrderBy(P => P.MetaDataToken).ToList();
			foreach (InformacionPropiedad ip in lip) {
				WebUtilsListaAtributo la = null;
				// If a property carries more than one WebUtilsListaAtributo the last one is kept;
				// properties with none are left out.
				foreach (var a in ip.Atributos) {
					if (a is WebUtilsListaAtributo) {
						la = (WebUtilsListaAtributo)a;
					}
				}
				if (la != null) {
					InformacionPropiedad_WebUtilsListaAtributo inp = new InformacionPropiedad_WebUtilsListaAtributo();
					inp.InformacionPropiedad = ip;
					inp.ListaAtributo = la;
					ret.Add(inp);
				}
			}
			return ret;
		}
		/// <summary>
		/// Applies the same MostrarEnLista filter as ObtenerNombresPropiedadesExcel, so both lists
		/// line up index by index; a null or blank NombreColumna falls back to the property name.
		/// </summary>
		public static List<string> ObtenerNombresColumnasExcel(List<InformacionPropiedad_WebUtilsListaAtributo> Propiedades) {
			List<string> ret = new List<string>();
			foreach (InformacionPropiedad_WebUtilsListaAtributo ip in Propiedades) {
				if (ip.ListaAtributo.MostrarEnLista) {
					if (ip.ListaAtributo.NombreColumna != null && ip.ListaAtributo.NombreColumna.Trim() != "") {
						ret.Add(ip.ListaAtributo.NombreColumna);
					} else {
						ret.Add(ip.InformacionPropiedad.Nombre);
					}
				}
			}
			return ret;
		}
		public static List<string> ObtenerNombresPropiedadesExcel(List<InformacionPropiedad_WebUtilsListaAtributo> Propiedades) {
			List<string> ret = new List<string>();
			foreach (InformacionPropiedad_WebUtilsListaAtributo ip in Propiedades) {
				if (ip.ListaAtributo.MostrarEnLista) {
					ret.Add(ip.InformacionPropiedad.Nombre);
				}
			}
			return ret;
		}
		public static List<string> ObtenerNombresPropiedadesIdentificadores(List<InformacionPropiedad_WebUtilsListaAtributo> Propiedades) {
			List<string> ret = new List<string>();
			foreach (InformacionPropiedad_WebUtilsListaAtributo ip in Propiedades) {
				if (ip.ListaAtributo.NombreIdentificador) {
					ret.Add(ip.InformacionPropiedad.Nombre);
				}
			}
			return ret;
		}
		public static string ObtenerNombreIdentificador(List<InformacionPropiedad_WebUtilsListaAtributo> Propiedades) {
			foreach (InformacionPropiedad_WebUtilsListaAtributo ip in Propiedades) {
				// The first EsIdentificador property wins here, unlike ObtenerID; an empty string
				// means none is marked.
				if (ip.ListaAtributo.EsIdentificador) {
					return ip.InformacionPropiedad.Nombre;
				}
			}
			return "";
		}
		/// <summary>
		/// A non-empty list overrides Tipo with its first object's type. Shown properties without a
		/// group count one column each and each distinct group counts once: ungrouped A, plus B and
		/// C in group X and D in group Y, gives 1 + 1 + 1 = 3.
		/// </summary>
		public static int ObtenerCantidadColumnas(List<object> Objetos, System.Type Tipo = null) {
			object o = null;
			if (Objetos != null && Objetos.Count > 0) {
				Tipo = Objetos.First().GetType();
			}
			if (Tipo != null) {
				o = System.Activator.CreateInstance(Tipo);
			}
			int ret = 0;
			List<InformacionPropiedad_WebUtilsListaAtributo> lipa = ObtenerPropiedadesListaAtributo(new List<object>() { o });
			List<string> grupos = new List<string>();
			foreach (InformacionPropiedad_WebUtilsListaAtributo ipa in lipa) {
				if (ipa.ListaAtributo.MostrarEnLista) {
					if (ipa.ListaAtributo.Grupo == null || ipa.ListaAtributo.Grupo.Trim() == "") {
						ret++;
					} else {
						if (!grupos.Contains(ipa.ListaAtributo.Grupo)) {
							ret++;
							grupos.Add(ipa.ListaAtributo.Grupo);
						}
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Adds to the data columns one for selection, one per enabled standard button, one for all
		/// row buttons together, one for the identifier icon, and one per row error. Example: 3
		/// data columns, selectable, delete and view enabled, two row buttons and one failing row
		/// give 3 + 1 + 1 + 1 + 1 + 1 = 8.
		/// </summary>
		public static int ObtenerCantidadColumnasConBotones(ParametrosVistaParcialLista Parametros) {
			int ret = 0;
			int cantidad = ObtenerCantidadColumnas(Parametros.Objetos, Parametros.TipoObjeto);
			if (Parametros.Seleccionables()) {
				ret = cantidad + 1;
			} else {
				ret = cantidad;
			}




			if (Parametros.MostrarBotonEliminar) {
				ret = ret + 1;
			}
			if (Parametros.MostrarBotonModificar) {
				ret = ret + 1;
			}
			if (Parametros.MostrarBotonDescargar) {
				ret = ret + 1;
			}
			if (Parametros.MostrarBotonVer) {
				ret = ret + 1;
			}
			if (Parametros.MostrarBotonCompartir) {
				ret = ret + 1;
			}
			if (Parametros.MostrarBotonInformacionElemento) {
				ret = ret + 1;
			}
			if (Parametros.BotonesFila.Count > 0) {
				ret = ret + 1;
			}
			if (Parametros.IconoIdentificador != null) {
				ret = ret + 1;
			}
			object o = null;
			// Writes the first object's type back into Parametros.TipoObjeto, so the caller's
			// parameters change as a side effect.
			if (Parametros.Objetos != null && Parametros.Objetos.Count > 0) {
				Parametros.TipoObjeto = Parametros.Objetos.First().GetType();
			}
			if (Parametros.TipoObjeto != null) {
				o = System.Activator.CreateInstance(Parametros.TipoObjeto);
			}
			//Logica para agregar botones por error.
			List<InformacionPropiedad> lip = ObtenerPropiedades(o);
			foreach (object obj in Parametros.Objetos) {
				foreach (InformacionPropiedad inp in lip) {
					if (inp.Tipo == typeof(WebUtilsListaDatosFila)) {
						WebUtilsListaDatosFila lf = (WebUtilsListaDatosFila)ObjetoUtils.ObtenerValorObjetoPropiedad(inp.Nombre, obj);
						if (lf != null) {
							// Each failing WebUtilsListaDatosFila property of each row adds one,
							// so two rows in error add two columns.
							if (lf.Error) {
								ret++;
							}
						}
					}
				}
			}
			return ret;
		}
		public static List<object> LimpiarListaObjetos(List<object> Objetos) {
			List<InformacionPropiedad_WebUtilsListaAtributo> lipa = ObtenerPropiedadesListaAtributo(Objetos);
			foreach (object o in Objetos) {
				foreach (InformacionPropiedad_WebUtilsListaAtributo v in lipa) {
					// Only string properties carrying the attribute are touched; backslashes
					// become forward slashes in place on the given objects, and the same list is
					// returned.
					if (v.InformacionPropiedad.Tipo == typeof(string)) {
						string valor = "";
						valor = ObjetoUtils.ObtenerValorPropiedad(v.InformacionPropiedad.Nombre, o);
						valor = valor.Replace("\\", @"/");
						ObjetoUtils.AsignarValorPropiedad(v.InformacionPropiedad.Nombre, valor, o);
					}
				}
			}
			return Objetos;
		}
		public static List<string> ObtenerGrupos(List<object> Objetos) {
			List<string> ret = new List<string>();
			List<InformacionPropiedad_WebUtilsListaAtributo> lip = ObtenerPropiedadesListaAtributo(Objetos);
			foreach (InformacionPropiedad_WebUtilsListaAtributo ipa in lip) {
				if (ipa.ListaAtributo.MostrarEnLista) {
					if (ipa.ListaAtributo.Grupo == null || ipa.ListaAtributo.Grupo.Trim() == "") {

					} else {
						// Keeps distinct group names of shown properties in property order;
						// List.Contains compares case-sensitively, so "Datos" and "datos" are two
						// groups.
						if (!ret.Contains(ipa.ListaAtributo.Grupo)) {
							ret.Add(ipa.ListaAtributo.Grupo);
						}
					}
				}
			}
			return ret;
		}
		public static bool TieneBotones(ParametrosVistaParcialLista Parametros) {
			// Counts only button columns; selection and the identifier icon do not make this true.
			if ((Parametros.BotonesFila.Count > 0) || (Parametros.MostrarBotonModificar) || Parametros.MostrarBotonEliminar || Parametros.MostrarBotonDescargar || Parametros.MostrarBotonVer || Parametros.MostrarBotonCompartir || (Parametros.MostrarBotonInformacionElemento)) {
				return true;
			}
			return false;
		}
	}
}
