/*
 * Reads application settings from the configuration file on first access and caches each in a
 * static field, so later reads return the cached value. A shared AppSettingsReader is created
 * lazily by confReader, which every settings getter calls first. Each cache uses a sentinel
 * meaning "not loaded": null for strings, 0 for most integers, 4 for SizePacketUpload and -1 for
 * the on/off flags. The flags are stored as ints and read as true only when the setting is 1.
 * Clear drops only some of these caches.
 */
using System;
using System.Configuration;

namespace Privenex.Privenex.SetiUploader
{
    public class Configuracion 
	{
		//Esto FUE HACIENDO ***** LENTAMENTE ***** Y ANDA BIEN...
		//asi que no lo cambies ni los dejes en paz nunca!

	
		public Configuracion()
		{
			
		}
    	private static AppSettingsReader _confReader = null;
	    private static string _sqlConnectionString = null;
		private static string _accessConnectionString = null;
		private static string _AppPath = null;
        private static int _timerNopValue = 0;
        private static int _timerUploadF3101 = 0;
        private static int _timerRefreshGrid = 0;
        /// <summary>
        /// The starting value 4 is also the not-loaded marker tested in getSizePacketUpload.
        /// </summary>
        private static int _SizePacketUpload = 4;
        private static int _delay = 0;
        private static int _login3pasos = 0;
        private static int _maxTryRefreshSession = 0;
        private static int _debugForm = -1;
        private static int _KeepAlive = -1;
        private static int _MostrarOperacionesInconsistentes = -1;
        /// <summary>
        /// -1 means not yet read; after reading, the field holds the raw configured integer.
        /// </summary>
        private static int _WorkSqlServer = -1;
        private static int _DoAfipDummy = -1;
        private static string _HostDummy = null;

        /// <summary>
        /// Resets the connection strings, application path, timers, packet size, delay and
        /// Login3pasos so they are read again on next access. The flags, MaxTryRefreshSession and
        /// HostDummy stay cached, so WorkSqlServer and the provider choice in Base do not change.
        /// </summary>
        public static void Clear()
        {
            ////Esto es para cuando se cambia de target
            _confReader = null;
            _sqlConnectionString = null;
            _accessConnectionString = null;
            _AppPath = null;
            _timerNopValue = 0;
            _timerUploadF3101 = 0;
            _timerRefreshGrid = 0;
            _SizePacketUpload = 4;
            _delay = 0;
            _login3pasos = 0;

        }

        private static void confReader()
        {
            if ( _confReader == null )
            {
                _confReader = new AppSettingsReader();
            }
        }

        public static string SQLConnectionString
        {
			get
			{
                confReader();
                if ( _sqlConnectionString == null )
                {
                    // AppSettingsReader.GetValue throws InvalidOperationException when the key is
                    // missing from appSettings, so an absent setting fails on every access instead
                    // of caching null.
                    _sqlConnectionString = ( String )_confReader.GetValue("SQLconnectionString", typeof( string ));
                }
                return _sqlConnectionString;
			}
		}

		public static string ACCESSConnectionString
		{
			get
			{
				confReader();

				if ( _accessConnectionString == null )
				{
                    _accessConnectionString = ( String )_confReader.GetValue("ACCESSconnectionString", typeof( string ));
				}
				return _accessConnectionString;
			}
		}

		public static string getAppPath()
		{
			if ( _AppPath == null )
			{
				// The directory is captured at the first call; later changes to the process's
				// current directory are not seen.
				_AppPath = System.Environment.CurrentDirectory;
			}
			return _AppPath;
		}

		public static int getTimerNopValue
		{
            get
            {
                confReader();
                // Because 0 marks "not loaded", a configured value of 0 is never cached and is
                // read from the configuration again on every access. The same holds for the other
                // getters tested against 0.
                if ( _timerNopValue == 0 )
                {
                    _timerNopValue = ( int )_confReader.GetValue("timerNopValue", typeof( int ));
                }
                return _timerNopValue;
            }
		}

		public static int getTimerUploadF3101
		{
			get
			{
				confReader();
				if ( _timerUploadF3101 == 0 )
				{
					_timerUploadF3101 = ( int )_confReader.GetValue("timerUploadF3101", typeof( int ));
				}
				return _timerUploadF3101;
			}
		}

		public static int getTimerRefreshGrid
		{
			get
			{
				confReader();
				if ( _timerRefreshGrid == 0 )
				{
					_timerRefreshGrid = ( int )_confReader.GetValue("timerRefreshGrid", typeof( int ));
				}
				return _timerRefreshGrid;
			}
		}


		public static int getSizePacketUpload
		{
			get
			{
				confReader();
				// A configured value of 4 equals the marker, so it is re-read on every access; any
				// other value is read once.
				if ( _SizePacketUpload == 4 )
				{
					_SizePacketUpload = ( int )_confReader.GetValue("SizePacketUpload", typeof( int ));
				}
				return _SizePacketUpload;
			}
		}

        public static int getLogin3pasos
        {
            get
            {
                confReader();
                if (_login3pasos == 0)
                {
                    _login3pasos = (int)_confReader.GetValue("Login3pasos", typeof(int));
                }
                return _login3pasos;
            }
        }


        public static int getDelayUpload
        {
            get
            {
                confReader();
                if (_delay == 0)
                {
                    _delay = (int)_confReader.GetValue("DelayUpload", typeof(int));
                }
                return _delay;
            }
        }

        public static Boolean getKeepAlive
        {
            get
            {
                confReader();
                if (_KeepAlive == -1)
                {
                    _KeepAlive = (int)_confReader.GetValue("KeepAlive", typeof(int));
                }
                // Only a value of 1 turns the flag on; 0, 2 or any other integer reads as false.
                return (_KeepAlive == 1);
            }
        }

        public static int getMaxTryRefreshSession
        {
            get
            {
                confReader();
                if (_maxTryRefreshSession == 0)
                {
                    _maxTryRefreshSession = (int)_confReader.GetValue("MaxTryRefreshSession", typeof(int));
                }
                return _maxTryRefreshSession;
            }
        }

        public static Boolean isDebugForm
        {
            get
            {
                confReader();
                if (_debugForm == -1)
                {
                    _debugForm= (int)_confReader.GetValue("DebugForm", typeof(int));
                }
                return (_debugForm == 1);
            }
        }


        public static Boolean MostrarOperacionesInconsistentes
        {
            get
            {
                confReader();
                if (_MostrarOperacionesInconsistentes == -1)
                {
                    _MostrarOperacionesInconsistentes = (int)_confReader.GetValue("MostrarOperacionesInconsistentes", typeof(int));
                }
                return (_MostrarOperacionesInconsistentes == 1);
            }
        }

        public static Boolean WorkSqlServer
        {
            get
            {
                confReader();
                if (_WorkSqlServer == -1)
                {
                    // The first read fixes the provider for the rest of the run, since Clear does
                    // not reset this field.
                    _WorkSqlServer = (int)_confReader.GetValue("WorkSqlServer", typeof(int));
                }
                return (_WorkSqlServer == 1);
            }
        }


        public static Boolean DoAfipDummy
        {
            get
            {
                confReader();
                if (_DoAfipDummy == -1)
                {
                    _DoAfipDummy = (int)_confReader.GetValue("DoAfipDummy", typeof(int));
                }
                return (_DoAfipDummy == 1);
            }
        }


        public static string HostDummy
        {
            get
            {
                confReader();
                // HostDummy uses null as its marker, so an empty string from the configuration is
                // cached like any other value.
                if (_HostDummy == null)
                {
                    _HostDummy = (string)_confReader.GetValue("HostDummy", typeof(string));
                }
                return _HostDummy;
            }
        }

    }
}
