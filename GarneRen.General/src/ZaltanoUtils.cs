/*
 * Reads catalogs and articles from the Zaltano API. Each read first calls Login with the given
 * credentials and sends the returned AccessToken as a Bearer header, so every call logs in again
 * and no token is kept between calls. The base URL comes from the "UrlApiZaltano" setting with a
 * built-in default, and relative paths are appended directly, so a configured value needs its
 * trailing slash. Any exception is logged and turned into a null return, so null can mean either a
 * failed login or a failed query.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Zaltano;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService.Enums;
using System;
using System.Collections.Generic;

namespace GarneRen.General
{
    public static class ZaltanoUtils
    {
        public static ResultadoLoginZaltano Login(string Usuario, string Contraseña)
        {
            try
            {
                LoginZaltano L = new LoginZaltano();
                L.UserName = Usuario;
                L.Password = Contraseña;
                // Proyecto is always sent as 0 by this method.
                L.Proyecto = 0;

                var Resultado = WebUtils.Post<ResultadoLoginZaltano>(UrlUtils.ObtenerUrlConfigurada("UrlApiZaltano", "https://api.zaltano.com.ar/mongo/") + "api/Account/Login",L);

                return (ResultadoLoginZaltano)Resultado.Resultado;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return null;
            }
        }

        public static List<ArticuloZaltano> ObtenerArticulos(string CodigoCatalogo, string Usuario, string Contraseña)
        {
            try
            {
                var Resultado = Login(Usuario, Contraseña);

                // A null from Login means any exception was already logged there, so this branch
                // returns null without logging again.
                if (Resultado != null)
                {
                    BusquedaArticulosCompletoZaltano B = new BusquedaArticulosCompletoZaltano();
                    B.CodigosCatalogos = new List<string>() { CodigoCatalogo };
                    // Each request carries exactly one catalog code, and IgnorarLimite is set so
                    // the search is asked to skip its result limit.
                    B.IgnorarLimite = true;

                    var RetornoArticulos = WebUtils.Post<List<ArticuloZaltano>>(UrlUtils.ObtenerUrlConfigurada("UrlApiZaltano", "https://api.zaltano.com.ar/mongo/") + "api/Catalogo/BusquedaArticulosCompleto", B, null, null, null, null, null, "Bearer " + Resultado.AccessToken);

                    return (List<ArticuloZaltano>)RetornoArticulos.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return null;
            }
        }

        public static List<CatalogoZaltano> ObtenerCatalogos(string Usuario, string Contraseña)
        {
            try
            {
                var Resultado = Login(Usuario, Contraseña);

                if (Resultado != null)
                {
                    var RetornoCatalogos = WebUtils.Get<List<CatalogoZaltano>>(UrlUtils.ObtenerUrlConfigurada("UrlApiZaltano", "https://api.zaltano.com.ar/mongo/") + "api/Catalogo/GetCatalogos", null, null, null, "Bearer " + Resultado.AccessToken);

                    return (List<CatalogoZaltano>)RetornoCatalogos.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return null;
            }
        }

    }
}
