/*
 * Answers the GetConexion Web API action with a fixed OK response and message built by
 * WebApiUtils.ObtenerHttpResponseMessage; nothing is read from the request and no database is
 * queried.
 */
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.WebUtils.Logica;
using GarneRen.WebUtils.Utils;
using Dapper;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace GarneRen.WebUtils.ControllersApi
{
    public class WebUtilsConexionController : ApiController
    {
        [ActionName("GetConexion")]
        public HttpResponseMessage GetConexion()
        {
            return WebApiUtils.ObtenerHttpResponseMessage("Conexion obtenida", HttpStatusCode.OK, "Conexion obtenida");
        }
    }
}
