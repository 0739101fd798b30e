/*
 * Reads dispatch lists from the web API and marks PDF generation for a dispatch, sending the
 * client certificate on both calls. Filters go in a POST body, while the dispatch number goes in
 * the query string with an HMAC value.
 */
using Privenex.LanviTix.Modelo.Auxiliar;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.WebApi;
using GarneRen.General;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Web;
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Web.WebApiClient
{
    public static class DespachoWebApiClient
    {
        public static ListaDespachos ObtenerDespachos(FiltrosDespachosWebApi Filtros)
        {
            // There are no user credentials and no try, so network and cast failures reach the
            // caller, and a null reply returns null.
            RespuestaWeb respuestaWeb = WebUtils.Post<ListaDespachos>(Url: ConfiguracionGeneral.ObtenerRutaWebApi() + "Despacho/PostObtenerDespachos", parametro: Filtros,
                tipoResultado: TipoResultadoWebEnum.JSON, usarCertificadoDigitalCliente: true);

            return (ListaDespachos)respuestaWeb.Resultado;
        }

        public static bool MarcarPdfGeneradoOficializacion(string NroDespacho)
        {
            try
            {
                // NroDespacho is appended as is. A null reply, a non-bool reply or any exception
                // all give false, the same as a server answer of false.
                RespuestaWeb respuestaWeb = WebUtils.Get<bool>(Url: ConfiguracionGeneral.ObtenerRutaWebApi() + "Despacho/GetMarcarPdfGeneradoOficializacion?NroDespacho=" + NroDespacho,
                   Hmac: HmacUtils.ObtenerHmacPrivenex2000(), tipoResultado: TipoResultadoWebEnum.JSON, usarCertificadoDigitalCliente: true);

                if (respuestaWeb.Resultado == null)
                {
                    return false;
                }

                return (bool)respuestaWeb.Resultado;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
