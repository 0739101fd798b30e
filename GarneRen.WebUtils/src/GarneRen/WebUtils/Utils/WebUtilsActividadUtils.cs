/*
 * Reads activities and activity types through SqlUtils from the database at
 * ConfiguracionUtils.ConnectionString. Each filter names only a column and a comparison, and the
 * value to compare is set on the prototype object passed alongside it.
 */
using System.Collections.Generic;
using System.Linq;
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils.Actividad;

namespace GarneRen.WebUtils.Utils {
	public static class WebUtilsActividadUtils {
		public static List<WebUtilsActividad> Seleccionar(int? ObjetoID = null) {
			WebUtilsActividad w = new WebUtilsActividad();
			List<FiltroWhere> lfw = new List<FiltroWhere>();
			// With no ObjetoID no filter is added, so all activities are returned; results are
			// ordered newest FechaInicio first.
			if (ObjetoID != null) {
				w.ObjetoID = ObjetoID;
				FiltroWhere fw = new FiltroWhere();
				fw.NombreColumna = "ObjetoID";
				fw.TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
				lfw.Add(fw);
			}

			return SqlUtils.Seleccionar<WebUtilsActividad>(w, ConfiguracionUtils.ConnectionString, lfw).OrderByDescending(A => A.FechaInicio).ToList();
		}
		public static WebUtilsTipoActividad ObtenerTipo(int TipoActividadID) {
			WebUtilsTipoActividad w = new WebUtilsTipoActividad();
			List<FiltroWhere> lfw = new List<FiltroWhere>();

			w.ID = TipoActividadID;
			FiltroWhere fw = new FiltroWhere();
			fw.NombreColumna = "ID";
			fw.TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
			lfw.Add(fw);

			// Returns null when no type has that ID.
			return SqlUtils.Seleccionar<WebUtilsTipoActividad>(w, ConfiguracionUtils.ConnectionString, lfw).FirstOrDefault();
		}
	}
}
