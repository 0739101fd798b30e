/*
 * Sends dispatch files to the LanviTix web API and turns failures into a result object that
 * carries an error instead of a null or a thrown exception. CargarArchivo builds the endpoint from
 * ConfiguracionGeneral, attaches user credentials and the client certificate, and posts the file
 * as JSON. A missing reply or any exception becomes a result with one ErrorWebApi entry. Prueba
 * calls a test endpoint with the same credential pattern.
 */
using Privenex.LanviTix.Modelo.Auxiliar;
using Privenex.LanviTix.Modelo.WebApi;
using GarneRen.General;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.WebUtils;
using System;

namespace Privenex.LanviTix.Web.WebApiClient
{
    public static class ArchivoDespachoWebApiClient
    {
        public static ResultadoProcesamientoArchivoDespacho CargarArchivo(ArchivoDespachoWebApi ArchivoDespacho)
        {
            // Created before the try so the catch block can still call ObtenerInformacion on it
            // when the exception happens before Post assigns a reply.
            RespuestaWeb respuestaWeb = new RespuestaWeb();

            try
            {
                string Url = ConfiguracionGeneral.ObtenerRutaWebApi() + "ArchivoDespacho/PostCargarArchivo";
                GarneRen.General.Entidades.Web.TipoResultadoWebEnum tipoResultadoWebEnum = GarneRen.General.Entidades.Web.TipoResultadoWebEnum.JSON;
                // The password is rebuilt on each call from the current year, the fixed text and
                // the month with no leading zero, so the month part for March is 3, not 03. Year
                // and month are read from DateTime.Now separately.
                AutenticacionUsuario autenticacionUsuario = new AutenticacionUsuario()
                {
                    Usuario = "UsuarioApi",
                    Contraseña = DateTime.Now.Year.ToString() + "CLAVE_PLACEHOLDER" + DateTime.Now.Month.ToString(),
                    ClaveEncriptacion = WebUtilsClaves.Privenex2000
                };

                respuestaWeb = WebUtils.Post<ResultadoProcesamientoArchivoDespacho>(Url: Url, parametro: ArchivoDespacho,
                    tipoResultado: tipoResultadoWebEnum, usarCertificadoDigitalCliente: true, Autenticacion: autenticacionUsuario);

                // A direct cast: a null Resultado stays null and is handled below, while a value
                // of another type throws and lands in the catch.
                ResultadoProcesamientoArchivoDespacho Resultado = (ResultadoProcesamientoArchivoDespacho)respuestaWeb.Resultado;
                // A null result becomes a new list with one ErrorWebApi entry, described by the
                // text ObtenerInformacion gives for the reply.
                if (Resultado == null)
                {
                    Resultado = new ResultadoProcesamientoArchivoDespacho();
                    Resultado.Errores = new System.Collections.Generic.List<ErrorResultadoProcesamientoArchivoDespacho>();
                    Resultado.Errores.Add(new ErrorResultadoProcesamientoArchivoDespacho() { Codigo = (int)GarneRen.General.Entidades.ErroresGeneralEnum.ErrorWebApi, Descripcion = respuestaWeb.ObtenerInformacion() });
                }

                return Resultado;
            }
            catch (Exception)
            {
                // This has the same one-error shape as the null case, so callers check Errores
                // either way. The exception itself is not kept.
                ResultadoProcesamientoArchivoDespacho Resultado = new ResultadoProcesamientoArchivoDespacho();
                Resultado.Errores = new System.Collections.Generic.List<ErrorResultadoProcesamientoArchivoDespacho>();
                Resultado.Errores.Add(new ErrorResultadoProcesamientoArchivoDespacho() { Codigo = (int)GarneRen.General.Entidades.ErroresGeneralEnum.ErrorWebApi, Descripcion = respuestaWeb.ObtenerInformacion() });

                return Resultado;
            }
        }

        /// <summary>
        /// Sends a GET with the same credential pattern and casts the reply to string. There is no
        /// try, so any failure reaches the caller.
        /// </summary>
        public static void Prueba()
        {
            string Url = ConfiguracionGeneral.ObtenerRutaWebApi() + "ArchivoDespacho/GetPrueba";
            GarneRen.General.Entidades.Web.TipoResultadoWebEnum tipoResultadoWebEnum = GarneRen.General.Entidades.Web.TipoResultadoWebEnum.JSON;
            AutenticacionUsuario autenticacionUsuario = new AutenticacionUsuario() { Usuario = "UsuarioApi", Contraseña = DateTime.Now.Year.ToString() + "CLAVE_PLACEHOLDER" + DateTime.Now.Month.ToString(), ClaveEncriptacion = WebUtilsClaves.Privenex2000 };

            RespuestaWeb respuestaWeb = WebUtils.Get<string>(Url: Url,
                tipoResultado: tipoResultadoWebEnum, usarCertificadoDigitalCliente: true, Autenticacion: autenticacionUsuario);

            string Resultado = (string)respuestaWeb.Resultado;
        }
    }
}
