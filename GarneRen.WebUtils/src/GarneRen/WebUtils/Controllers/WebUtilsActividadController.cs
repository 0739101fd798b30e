/*
 * Renders the activity list partial for one object. It selects the activity rows whose ObjetoID
 * matches the requested one through SqlUtils.Seleccionar, then wraps them with the caller's ID in
 * a WebUtilsListaActividades for the shared _Actividades_Lista view.
 */
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.WebUtils.Actividad;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsActividadController : WebUtilsBaseUtilidadesController
    {
        // GET: WebUtilsActividad
        public ActionResult ObtenerActividades(WebUtilsParametrosObtenerActividades Parametros)
        {
            WebUtilsListaActividades ListaActividades = new WebUtilsListaActividades();

            WebUtilsActividad Actividad = new WebUtilsActividad();
            Actividad.ObjetoID = Parametros.ObjetoID;
           
            List<FiltroWhere> Filtros = new List<FiltroWhere>();

            // The filter names only the column and the comparison, and carries no value of its
            // own; ObjetoID is set on the Actividad entity that travels with it into Seleccionar.
            FiltroWhere FiltroWhereActividad = new FiltroWhere();
            FiltroWhereActividad.NombreColumna = "ObjetoID";
            FiltroWhereActividad.TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
            Filtros.Add(FiltroWhereActividad);
           

            ListaActividades.Actividades = SqlUtils.Seleccionar<WebUtilsActividad>(Actividad, General.ConfiguracionUtils.ConnectionString, Filtros);
            ListaActividades.ID = Parametros.ID;

            return PartialView("~/Views/Shared/_Actividades_Lista.cshtml", ListaActividades);
        }
    }
}
