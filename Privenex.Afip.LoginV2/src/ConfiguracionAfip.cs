/*
 * Holds process-wide settings as static fields, each reached through a get and set method pair.
 * Each setter overwrites its field with no range or null check, so a change made by any caller is
 * seen by every later reader in the application domain.
 */
namespace Privenex.Afip.LoginV2
{
    public static class ConfiguracionAfip
    {
        /// <summary>
        /// These three defaults seed the matching fields below when the type initializes. Nothing
        /// in this class restores them after a setter has run.
        /// </summary>
        private const int _PacketSize_Default = 4;
        private const int _DelayUpload_Default = 0;
        private const bool _KeepAlive_Default = false;

        private static int _PacketSize = _PacketSize_Default;
        private static int _DelayUpload = _DelayUpload_Default;
        private static bool _KeepAlive = _KeepAlive_Default;

        private static bool _DoAfipDummy = false;
        /// <summary>
        /// Starts as null, so getHostDummy returns null until setHostDummy is called.
        /// </summary>
        private static string _HostDummy = null;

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
    }
}
