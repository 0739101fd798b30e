/*
 * Keeps runtime settings in static fields, one value shared by the whole process, with plain
 * get/set pairs, and reads other settings by name through the base class's confReader and
 * getConfigString. Each named lookup calls confReader first. The integer lookups parse the text
 * with Convert.ToInt32 and return a fixed default when anything throws.
 */
namespace Privenex.MOA.Web
{
    using System;
    using Privenex.Util;

    public class Configuracion : ConfiguracionBase
    {
        /// <summary>
        /// These static fields start with the values below until a setter runs, and each setter
        /// overwrites the value for every caller in the process.
        /// </summary>
        private static int _DelayUpload = 0;
        private static bool _DoAfipDummy = false;
        private static string _HostDummy = "localhost:22075";
        private static bool _KeepAlive = false;
        private static int _PacketSize = 4;

        public static void setHostDummy(string hostDummy)
        {
            _HostDummy = hostDummy;
        }
        public static string getHostDummy()
        {
            return _HostDummy;
        }

        public static void setDoAfipDummy(bool doAfipDummy)
        {
            _DoAfipDummy = doAfipDummy;
        }

        public static bool getDoAfipDummy()
        {
            return _DoAfipDummy;
        }

        public static void setDelayUpload(int value)
        {
            _DelayUpload = value;
        }
        public static int getDelayUpload()
        {
            return _DelayUpload;
        }

        public static void setPacketSize(int size)
        {
            _PacketSize = size;
        }

        public static int getPacketSize()
        {    
            return _PacketSize;
        }

        public static void setKeepAlive(bool value)
        {
            _KeepAlive = value;
        }

        public static bool getKeepAlive()
        {    
            return _KeepAlive;
        }

        public static string getCarpetaDestino()
        {
            confReader();
            // There is no try/catch here, unlike the integer getters, so any exception from the
            // lookup reaches the caller.
            return getConfigString("CarpetaDestino");
        }

        public static int getVersionEstados()
        {
            try
            {
                confReader();
                // The default passed here matches the catch value. Example: "abc" makes
                // Convert.ToInt32 throw FormatException and the method returns 2. A null string
                // becomes 0, not 2, because Convert.ToInt32(null) returns 0.
                String version = getConfigString("VersionEstados", "2");
                return Convert.ToInt32(version);
            }
            catch (Exception)
            {
                return 2;
            }
        }

        public static int getGenerarTerceros()
        {
            try
            {
                confReader();
                // The same pattern as getVersionEstados, with 0 as the default. Text such as "1"
                // gives 1, and text that cannot be parsed gives 0.
                String version = getConfigString("GenerarTerceros", "0");
                return Convert.ToInt32(version);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int getGenerarEstados()
        {
            try
            {
                confReader();
                String version = getConfigString("GenerarEstados", "0");
                return Convert.ToInt32(version);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int getGenerarVencimientos()
        {
            try
            {
                confReader();
                String version = getConfigString("GenerarVencimientos", "0");
                return Convert.ToInt32(version);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int getCantidadDiasConsulta()
        {
            try
            {
                confReader();
                // The default is 28 both here and in the catch. Text that overflows Int32, such as
                // "99999999999", throws OverflowException, so the method returns 28.
                String version = getConfigString("CantidadDiasConsulta", "28");
                return Convert.ToInt32(version);
            }
            catch (Exception)
            {
                return 28;
            }
        }
    }
}
