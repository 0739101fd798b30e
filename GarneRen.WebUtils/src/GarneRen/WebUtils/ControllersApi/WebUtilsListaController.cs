/*
 * Exposes an authenticated Web API action that returns the rows of a configured list. The
 * request's ID, page, user, origin and stored-procedure parameters are copied into a
 * store-selection object. The list definition found by ID supplies the grid name and the stored
 * procedure to run on the main connection string. WebUtilsListaLogica.ObtenerParametrosFilas then
 * fills the grid parameters, and only their Objetos collection is sent back with HTTP 200. Any
 * exception is logged and answered with HTTP 500 and a generic message.
 */
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils.Lista;
using GarneRen.General;
using GarneRen.General.Sesion;
using GarneRen.WebUtils.Controllers;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Logica;
using GarneRen.WebUtils.Utils;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace GarneRen.WebUtils.ControllersApi
{
    public class WebUtilsListaController : WebUtilsBaseApiController
    {
        [ActionName("PostObtenerLista")]
        [GarneRen.WebUtils.Filters.LoginAuthentication]
        public HttpResponseMessage PostObtenerLista([FromBody] WebUtilsObtenerLista Parametros)
        {
            // The outer try covers building the response after the inner block; both catches log
            // the same way and return the same 500 message.
            try
            {
                ParametrosVistaParcialLista_Filas ParametrosGrillaFilas = new ParametrosVistaParcialLista_Filas();
                try
                {
                    // Holds the paging, user, origin and search parameters the logic layer uses to
                    // run the list's stored procedure.
                    var Parametros2 = new WebUtilsListaParametrosSeleccionarStore();
                    Parametros2.WebApi = true;
                    // A null request body throws here, which the inner catch turns into a 500
                    // response.
                    Parametros2.ID = Parametros.ID;
                    Parametros2.Pagina = Parametros.Pagina;
                    Parametros2.WebApi = true;
                    Parametros2.UserId = Parametros.UserId;
                    // The origin enum is stored by its integer value.
                    Parametros2.OrigenID = (int)Parametros.Origen;
                    // The list definition looked up by ID provides the grid name and the
                    // stored-procedure name.
                    var Lista = ListaUtils.ObtenerLista(Parametros.ID);
                    ParametrosGrillaFilas.ParametrosLista = new ParametrosVistaParcialLista();
                    ParametrosGrillaFilas.ParametrosLista.ID = Lista.Nombre;
                    // Objetos starts as an empty list before the logic layer runs.
                    ParametrosGrillaFilas.ParametrosLista.Objetos = new List<object>();
                    ParametrosGrillaFilas.ParametrosLista.Enlace = new Entidades.WebUtilsLista_Enlace();
                    ParametrosGrillaFilas.ParametrosLista.Enlace.ConnectionString = SesionUtilidades.ConnectionStringPrincipal;
                    ParametrosGrillaFilas.ParametrosLista.Enlace.StoreProcedureCarga = new Entidades.WebUtilsStoredProcedure();
                    ParametrosGrillaFilas.ParametrosLista.Enlace.StoreProcedureCarga.Nombre = Lista.StoredProcedure;
                    ParametrosGrillaFilas.ParametrosLista.TipoObjeto = Parametros.TipoObjeto;
                    Parametros2.ParametrosStoreBusqueda = new List<Entidades.WebUtilsParametroStoredProcedure>();
                    // A null ParametrosStore throws here, which also ends in a 500 response.
                    foreach (var ParametroPasado in Parametros.ParametrosStore)
                    {
                        var parametroWebUtils = new Entidades.WebUtilsParametroStoredProcedure();
                        parametroWebUtils.Nombre = ParametroPasado.Nombre;
                        parametroWebUtils.Valor = ParametroPasado.Valor;
                        Parametros2.ParametrosStoreBusqueda.Add(parametroWebUtils);
                    }
                    // The grid parameters are replaced by the object the logic returns, so the
                    // response reads its Objetos rather than the empty list set above.
                    ParametrosGrillaFilas = GarneRen.WebUtils.Logica.WebUtilsListaLogica.ObtenerParametrosFilas(Parametros2, ParametrosGrillaFilas);
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex, null);
                    return WebApiUtils.ObtenerHttpResponseMessage("Se ha producido un error al obtener la lista", HttpStatusCode.InternalServerError, null);
                }

                var Result = new WebUtilsResultadoLista();
                Result.Objetos = ParametrosGrillaFilas.ParametrosLista.Objetos;
                return WebApiUtils.ObtenerHttpResponseMessage("Lista obtenida", HttpStatusCode.OK, Result);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex, null);
                return WebApiUtils.ObtenerHttpResponseMessage("Se ha producido un error al obtener la lista", HttpStatusCode.InternalServerError, null);
            }
        }
    }
}
