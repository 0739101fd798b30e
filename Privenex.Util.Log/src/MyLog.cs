using System;
using log4net;

namespace Privenex.Util.Log
{
    /// <summary>
    /// Registro comun sobre log4net. La configuracion sale del app.config del programa (seccion
    /// log4net); si el programa ya configuro log4net no se vuelve a configurar.
    /// </summary>
    public static class MyLog
    {
        private static LoggerFacade _log = null;

        public static ILoggerFacade getLog()
        {
            return getLogger();
        }

        internal static LoggerFacade getLogger()
        {
            if (_log == null)
            {
                if (!LogManager.GetRepository().Configured)
                {
                    log4net.Config.XmlConfigurator.Configure();
                }
                _log = new LoggerFacade(LogManager.GetLogger(typeof(MyLog)));
            }
            return _log;
        }
    }

    internal class LoggerFacade : ILoggerFacade
    {
        private readonly ILog _log;

        public LoggerFacade(ILog log)
        {
            _log = log;
        }

        internal ILog Log
        {
            get { return _log; }
        }

        public void Debug(object mensaje) { _log.Debug(mensaje); }
        public void Info(object mensaje) { _log.Info(mensaje); }
        public void Error(object mensaje) { _log.Error(mensaje); }
        public void Error(object mensaje, Exception ex) { _log.Error(mensaje, ex); }
    }
}
