/*
 * Hands out log4net loggers, each in its own repository named from the requested name and writing
 * to a daily file under logs. LogArchivo looks up an existing logger first and calls CrearLogger
 * only when none is found, so a repository name is normally created once.
 */
using System;
using System.Linq;
using log4net;
using log4net.Config;
using System.IO;
using log4net.Repository;
using log4net.Appender;
using log4net.Layout;

namespace Privenex.LibProcesoSelderix
{
    public static class Logs
    {
        private const string NombreRepositorio = "repositorioLogsSelderix_{0}";

        private static ILog CrearLogger(string nombre)
        {
            // Takes the first rolling file appender from the default repository; when there is
            // one, that same object is repointed at this name below instead of a new one being
            // built.
            RollingFileAppender appender = LogManager.GetRepository().GetAppenders().OfType<RollingFileAppender>().FirstOrDefault();

            if (appender == null)
            {
                appender = new RollingFileAppender();
                appender.File = "logs\\" + nombre;
                appender.LockingModel = new FileAppender.MinimalLock();
                appender.AppendToFile = true;
                appender.RollingStyle = RollingFileAppender.RollingMode.Date;
                appender.DatePattern = "yyyy-MM-dd'.log'";
                // With a non-static name, the date pattern is appended to File, so logs\name rolls
                // into one file per day ending in .log.
                appender.StaticLogFileName = false;
                appender.MaxFileSize = 1000000; // 1MB
                appender.Layout = new PatternLayout("%d [%t] %-5p %c %m%n %exception");
            }
            else
            {
                appender.File = "logs\\" + nombre + "-";
            }

            appender.ActivateOptions();
            ILoggerRepository repository = LogManager.CreateRepository(String.Format(Logs.NombreRepositorio, nombre)); 
            BasicConfigurator.Configure(repository, appender);

            return LogManager.GetLogger(String.Format(Logs.NombreRepositorio, nombre), nombre);
        }

        public static ILog LogArchivo(string nombre)
        {
            // Retorna el logger existente
            ILog logger = null;
            try
            {
                // Any exception from the lookup is swallowed, leaving logger null so creation
                // runs.
                logger = LogManager.Exists(String.Format(Logs.NombreRepositorio, nombre), nombre);
            }
            catch (Exception)
            {
            }
          
            if (logger == null)
            {
                // Crea el logger que no se encuentra instanciado
                logger = Logs.CrearLogger(nombre);
            }

            return logger;
        }

        internal readonly static ILog logger = LogManager.GetLogger(typeof(Logs));

    }
}
