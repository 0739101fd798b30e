/*
 * Finds the public address of an organization's logo, given its CUIT or a file name.
 * ObtenerUrlLogo builds one candidate address per image extension and asks WebUtils.Get for each,
 * in the order jpg, png, bmp. It returns the first address whose response object is not null, or
 * null when all three fail. The other two methods only join fixed text and do no network call.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Web;

namespace GarneRen.General
{
    /// <summary>
    /// Métodos útiles para las organizaciones
    /// </summary>
    public static class OrganizacionUtils
    {
        /// <summary>
        /// Método útil para retornar la ruta del logo de la organización
        /// </summary>
        /// <param name="CuitOrganizacion">El CUIT de la organización</param>
        /// <returns>La ruta de la imágen</returns>
        public static string ObtenerUrlLogo(string CuitOrganizacion)
        {
            // Inicializo los posibles resultados
            string UrlBase = "https://clientes.example/Recursos/Imagenes/Logos/Organizaciones/";
            // The CUIT is appended exactly as given, so any hyphens or spaces in it become part of
            // the file name.
            string UrlJpg = UrlBase + CuitOrganizacion + ".jpg";
            // The PNG address is requested only after the JPG request comes back with a null
            // Response.
            string UrlPng = UrlBase + CuitOrganizacion + ".png";
            // The BMP address is the last attempt; when it also has no Response, the method falls
            // through to return null. Up to three requests are made per call.
            string UrlBmp = UrlBase + CuitOrganizacion + ".bmp";

            // Pruebo la URL del JPG
            RespuestaWeb respuestaWeb = WebUtils.Get<byte[]>(UrlJpg, null, null, null, null, null, TipoResultadoWebEnum.Binario);

            // Si el resultado es nulo
            if (respuestaWeb.Response == null)
            {
                // Pruebo URL del PNG
                respuestaWeb = WebUtils.Get<byte[]>(UrlPng, null, null, null, null, null, TipoResultadoWebEnum.Binario);
                // Si el resultado sigue siendo nulo
                if (respuestaWeb.Response == null)
                {
                    // Pruebo URL del BMP
                    respuestaWeb = WebUtils.Get<byte[]>(UrlBmp, null, null, null, null, null, TipoResultadoWebEnum.Binario);
                    // Si el resultado del BMP no es nulo
                    if (respuestaWeb.Response != null)
                    {
                        // Retorno el resultado
                        return UrlBmp;
                    }
                }
                // Si no es nulo el del PNG
                else
                {
                    // Lo retorno
                    return UrlPng;
                }
            }
            // Si no es nulo el INICIAL
            else
            {
                // Lo retorno
                return UrlJpg;
            }

            // Retorno un nulo
            return null;
        }

        /// <summary>
        /// Método útil para retornar la ruta del logo de la organización por medio de un nombre de archivo
        /// </summary>
        /// <param name="NombreArchivoCuitOrganizacion">El nombre del CUIT</param>
        /// <returns>La ruta de la imágen</returns>
        public static string ObtenerUrlLogoNombreArchivo(string NombreArchivoCuitOrganizacion)
        {
            // Inicializo los posibles resultados
            string UrlBase = "https://clientes.example/Recursos/Imagenes/Logos/Organizaciones/" + NombreArchivoCuitOrganizacion;

            // Retorno el resultado
            return UrlBase;
        }

        /// <summary>
        /// Método útil para retornar la ruta del logo propio
        /// </summary>
        /// <returns>La ruta de la imágen</returns>
        public static string ObtenerUrlLogoVelvanor()
        {
            // Inicializo los posibles resultados
            return "https://clientes.example/Recursos/Imagenes/Logos/Organizaciones/33707830439.png";
        }
    }
}
