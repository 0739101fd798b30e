using System.Configuration;
using System.Net;
using Privenex.JaldeMex.GeneralLIb.Util;

namespace Privenex.Coordinador.WebApp.Helpers
{
    /// <summary>
    /// Direcciones que el sitio usa, de appSettings: la API del Coordinador y la dirección pública de las cabinas.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Dirección de la API del Coordinador, terminada en "api/" (appSetting CoordinadorApi).
        /// </summary>
        public static string CoordinadorApi => ConfigurationManager.AppSettings["CoordinadorApi"];

        /// <summary>
        /// Dirección pública de las cabinas (appSetting UrlCabinasPublic).
        /// </summary>
        public static string UrlCabinasPublic => ConfigurationManager.AppSettings["UrlCabinasPublic"];

        /// <summary>
        /// El sitio corre en la red interna: su IP local es privada (10/8, 172.16/12, 192.168/16) o de loopback.
        /// </summary>
        public static bool Internal()
        {
            if (!IPAddress.TryParse(NetUtil.GetLocalIp(), out IPAddress Ip)) return false;

            byte[] b = Ip.GetAddressBytes();
            return b[0] == 10 || b[0] == 127 || (b[0] == 172 && b[1] >= 16 && b[1] <= 31) || (b[0] == 192 && b[1] == 168);
        }
    }
}
