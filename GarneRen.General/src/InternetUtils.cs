/*
 * Checks network reachability by sending one ICMP echo to a host, and reports only true or false.
 * TengoInternet uses a fixed public host and TengoAcceso uses the caller's address. Both go
 * through the same private Ping routine.
 */
using System;
using System.Net.NetworkInformation;

namespace GarneRen.General
{
    /// <summary>
    /// Internet Utils
    /// </summary>
    public static class InternetUtils
    {
        #region Métodos Públicos

        /// <summary>
        /// Tengo Internet
        /// </summary>
        /// <returns></returns>
        public static bool TengoInternet()
        {
            return Ping("http://www.google.com");
        }

        /// <summary>
        /// Tengo Acceso
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static bool TengoAcceso(string URL)
        {
            return Ping(URL);
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Pingear
        /// </summary>
        /// <param name="URL">URL a pingear</param>
        /// <returns></returns>
        private static bool Ping(string URL)
        {
            try
            {
                Uri Direccion;
                string Host = Uri.TryCreate(URL, UriKind.Absolute, out Direccion) && !string.IsNullOrEmpty(Direccion.Host) ? Direccion.Host : URL;
                Ping Ping = new Ping();

                // Waits at most 3000 ms for the reply. A host that drops ICMP reports false even
                // if it serves web pages.
                PingReply Reply = Ping.Send(Host, 3000);

                // Any status other than Success, and any exception (bad or null host, name lookup
                // failure), ends in false.
                if (Reply.Status == IPStatus.Success) return true;
            }
            catch
            {
            }

            return false;
        }

        #endregion
    }
}
