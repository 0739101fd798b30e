/*
 * Static settings, read lazily from configuration through ConfiguracionBase helpers and cached
 * after the first read; the setters override the cached values. confReader is called before each
 * read from configuration.
 */
using System;
using Privenex.Util.Log;
using Privenex.Util;

namespace Privenex.Persistence
{
    public class Configuracion : ConfiguracionBase
    {

        private static string _connectionString = null;
        private static int _timeOutConn = -1;
		

        public static string ConnectionString
        {
            get
            {
                confReader();
                // Only null triggers a read. A missing key yields the "" default, which is cached
                // too, so the key is not looked up again. confReader still runs on every get.
                if (_connectionString == null)
                {
                    _connectionString = getConfigString("connectionString", "");
                }
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }

        public static int TimeOutConn
        {
            get
            {
                try
                {
                    // -1 means not yet read; setting TimeOutConn to -1 forces a re-read. The value
                    // is set to 100 before reading, so if the read throws, 100 stays cached. For
                    // example, a failing read returns 100 on every later get without reading
                    // again.
                    if (_timeOutConn == -1)
                    {
                        _timeOutConn = 100;
                        confReader();
                        _timeOutConn = getConfigInt32("TimeOutConn", 100);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("No se encontro la variable de configuracion TimeOutComm en el archivo app.config se uso por defecto 100", e);
                }

                return _timeOutConn;
            }
            set
            {
                _timeOutConn = value;
            }
        }		


    }
}
