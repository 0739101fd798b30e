/*
 * Keeps process-wide upload settings in static fields, each reached through a set/get pair.
 * Defaults are: packet size 4, upload delay 0, keep-alive off, dummy call off, and no dummy host.
 * Values are stored exactly as given, with no range checks.
 */
using Privenex.Util.Settings;
using System.Windows.Forms;

namespace Privenex.SetiUploader.Http
{
    public static class Configuracion
    {
        private static int _PacketSize = 4;
        private static int _DelayUpload=0;
        private static bool _KeepAlive = false;
        private static bool _DoAfipDummy = false;
        /// <summary>
        /// Stays null until setHostDummy is called, so readers must allow for null.
        /// </summary>
        private static string  _HostDummy = null;

        public static void setHostDummy(string hostDummy)
        {
            _HostDummy = hostDummy;
        }

        public static string  getHostDummy()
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

        //PacketSize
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


        
    }
}
