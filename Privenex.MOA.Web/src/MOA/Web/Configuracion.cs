/*
 * Keeps process-wide settings in static fields. Some live only in memory through their setters;
 * others come from the configuration file through confReader and getConfigString. DoAfipDummy and
 * HostDummy are read once and then cached, unless a setter stored a value first. getUrlAfip uses
 * both to send AFIP and mecon URLs to the dummy host. The integer getters fall back to a fixed
 * default when the read or the conversion throws.
 */
namespace Privenex.MOA.Web
{
    using System;
    using Privenex.Util;
    public class Configuracion : ConfiguracionBase
    {
        /// <summary>
        /// Setting the read flag makes getHostDummy skip the configuration file, so a call here
        /// before the first get overrides any HostDummy key.
        /// </summary>
        public static void setHostDummy(string hostDummy) { _HostDummy = hostDummy; _HostDummyLeido = true; }
        public static string getHostDummy() {
            // Sin setHostDummy se toma HostDummy del archivo de configuracion, si lo tiene.
            if (!_HostDummyLeido) { _HostDummyLeido = true; _HostDummy = getConfigString("HostDummy", _HostDummy); }
            return _HostDummy;
        }
        private static bool _HostDummyLeido = false;

        /// <summary>
        /// URL fija de un sitio de AFIP o mecon: en modo dummy va al HostDummy con la misma ruta y consulta.
        /// </summary>
        public static string getUrlAfip(string url)
        {
            int inicio = url.IndexOf("://") + 3;
            int fin = url.IndexOf('/', inicio);
            string host = url.Substring(inicio, fin - inicio);
            // When dummy mode is off, or the host has none of the three suffixes, the URL is
            // returned unchanged.
            if (!getDoAfipDummy() || !(host.EndsWith(".afip.gob.ar") || host.EndsWith(".afip.gov.ar") || host.EndsWith(".mecon.gob.ar")))
                return url;
            return "http://" + getHostDummy() + url.Substring(fin);
        }

        public static void setDoAfipDummy(bool doAfipDummy) { _DoAfipDummy = doAfipDummy; }
        public static bool getDoAfipDummy() {
            confReader();

            // Only the exact string "1" turns dummy mode on, and the answer is cached. An earlier
            // setDoAfipDummy call skips the file read, and a later one replaces the cached value.
            if (null == _DoAfipDummy)
                _DoAfipDummy = "1" == getConfigString("DoAfipDummy");
            return (bool)_DoAfipDummy;    
        }

        /// <summary>
        /// These three are never read from the configuration file. They keep 4, 0 and false until
        /// their setters change them.
        /// </summary>
        private static int _PacketSize = 4;
        private static int _DelayUpload = 0;
        private static bool _KeepAlive = false;
        /// <summary>
        /// Null means not yet decided; getDoAfipDummy fills it on first use.
        /// </summary>
        private static bool? _DoAfipDummy = null;

        private static string _HostDummy = "127.0.0.1/afiplna";

        public static void setDelayUpload(int value) { _DelayUpload = value; }
        public static int getDelayUpload() { return _DelayUpload; }

        public static void setPacketSize(int size) { _PacketSize = size; }
        public static int getPacketSize() { return _PacketSize; }

        public static void setKeepAlive(bool value) { _KeepAlive = value; }
        public static bool getKeepAlive() { return _KeepAlive; }

        public static string getCarpetaDestino()
        {
            confReader();
            return getConfigString("CarpetaDestino");
        }

        public static int getVersionEstados()
        {
            int res = 0;

            try
            {
                confReader();
                // A missing key yields "2". A non-numeric value, or any exception from confReader,
                // also ends in 2.
                res = Convert.ToInt32(getConfigString("VersionEstados","2"));
            }
            catch { res = 2; }

            return res;
        }
        
        public static int getGenerarTerceros()
        {
            int res = 0;

            try
            {
                confReader();
                // Gives 0 unless the key holds an integer. GenerarEstados and GenerarVencimientos
                // below follow the same pattern.
                res = Convert.ToInt32(getConfigString("GenerarTerceros","0"));
            }
            catch { res = 0; }

            return res;
        }
        
        public static int getGenerarEstados()
        {
            int res = 0;

            try
            {
                confReader();
                res = Convert.ToInt32(getConfigString("GenerarEstados","0"));
            }
            catch { res = 0; }

            return res;
        }
        
        public static int getGenerarVencimientos()
        {
            int res = 0;

            try
            {
                confReader();
                res = Convert.ToInt32(getConfigString("GenerarVencimientos","0"));
            }
            catch { res = 0; }

            return res;
        }

               
        public static int getCantidadDiasConsulta() {
            int res = 0;
            
            try {
                confReader();
                // 28 is both the default for a missing key and the fallback when the value is not
                // an integer.
                res = Convert.ToInt32(getConfigString("CantidadDiasConsulta","28"));
            } catch { res = 28; }
            
            return res;
        }
    }
}
