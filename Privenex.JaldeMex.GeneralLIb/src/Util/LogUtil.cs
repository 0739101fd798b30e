/*
 * Static logging front end that passes messages to LogsUtils.Loguear, with helpers for exceptions,
 * string arrays, console echo and one-time messages. ConfigurarLog is the setup call: it installs
 * a ConfiguracionLog on LogsUtils from the project name and app settings. It then logs a start
 * line with the caller's file version and, by default, archives old log files through
 * CompressLogs. PreviousLogs is the only state the class keeps itself, and all callers share it
 * for the life of the process.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public class LogUtil
    {
        /// <summary>
        /// Every distinct message passed to LogOnce is stored here and never removed.
        /// </summary>
        private static List<string> PreviousLogs = new List<string>();

        public static void Log(string Message, TipoLogEnum Tipo = TipoLogEnum.INFO)
        {
            LogsUtils.Loguear(Message, Tipo);
        }

        public static void LogOnce(string Message, TipoLogEnum Tipo= TipoLogEnum.INFO)
        {
            // Duplicates are matched by exact, case-sensitive text, so the same text logged with
            // another Tipo is still skipped.
            if (PreviousLogs.Contains(Message)) return;

            Log(Message, Tipo);
            PreviousLogs.Add(Message);
        }

        public static void Log(Exception ex, string PreMessage = null, 
            TipoLogEnum Tipo = TipoLogEnum.ERROR)
        {
            // Puts PreMessage on its own line when one is given, followed by the exception message
            // and then the stack trace, each separated by a newline.
            LogsUtils.Loguear($"{(PreMessage != null ? $"{PreMessage}\n" : "")}" +
                $"{ex.Message}\n{ex.StackTrace}", Tipo);
        }

        public static void Log(string[] Strings, string PreMessage = null, 
            TipoLogEnum Tipo = TipoLogEnum.INFO)
        {
            // PreMessage is joined with no separator, and a null PreMessage adds nothing; for
            // example, "Files: " with {"a", "b"} logs "Files: a, b".
            Log(PreMessage + String.Join(", ", Strings), Tipo);
        }

        public static void LogAndPromptToConsole(string Message, 
            TipoLogEnum Tipo = TipoLogEnum.INFO)
        {
            Console.WriteLine(Message);
            Log(Message, Tipo);
        }

        public static void LogAndPromptToConsole(Exception ex, string PreMessage = null, 
            TipoLogEnum Tipo = TipoLogEnum.ERROR)
        {
            // The console gets the same text that Log(Exception...) builds, and the log entry
            // keeps the same Tipo.
            Console.WriteLine($"{(PreMessage != null ? $"{PreMessage}\n" : "")}" +
                $"{ex.Message}\n{ex.StackTrace}");

            Log(ex, PreMessage, Tipo);
        }

        public static void CompressLogs(string LogsFolder = null, 
            DateTime? OlderThan = null, int CompressIfTheresMoreThan = 5)
        {
            var Path = AppDomain.CurrentDomain.BaseDirectory;

            // By default, only files last written more than five days before now are considered,
            // in the Logs folder under the application's base directory. A missing folder ends the
            // call with nothing done.
            OlderThan = OlderThan ?? DateTime.Now.AddDays(-5);
            LogsFolder = LogsFolder ?? Path + "\\Logs";

            if (!Directory.Exists(LogsFolder)) return;

            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                // Filter all current log files and old logs in a ZIP.
                var AllLogFiles = Directory.EnumerateFiles(LogsFolder, "*.*")
                    .Where(x => x.EndsWith(".log", StringComparison.OrdinalIgnoreCase) ||
                        System.IO.Path.GetFileName(x).StartsWith("Logs_", StringComparison.OrdinalIgnoreCase)
                            && x.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                    .Select(f => new FileInfo(f))
                    .Where(f => f.LastWriteTime < OlderThan)
                    .ToList();

                // With the default threshold of 5, four old files are left alone, while five or
                // more are zipped.
                if (AllLogFiles.Count < CompressIfTheresMoreThan) return;

                // An empty directory path in the archive puts every file at the archive's root.
                AllLogFiles.ForEach(f => zip.AddFile(f.FullName, ""));

                // There is one archive name per day, so a second run on the same day saves to the
                // same path; that path is excluded from the deletion below.
                var ZipName = $"{LogsFolder}\\Logs_{DateTime.Now:yyyy_MM_dd}.zip";

                zip.Save(ZipName);

                // Delete all compressed files.
                AllLogFiles.Where(x => ZipName != x.FullName)
                           .ForEach(f => f.Delete());
            }
        }

        public static void ConfigurarLog(string ProjectName, string LogFileName = null, 
            bool CompressPreviousLogs = true)
        {
            // The log file name falls back to ProjectName when LogFileName is null, and posting to
            // a web API is turned off.
            ConfiguracionLog cl = new ConfiguracionLog
            {
                LoguearWebApi = false,
                NombreArchivoLog = LogFileName ?? ProjectName,
                ProyectoOrigen = $"{ProjectName}"
            };

            LogsUtils.Configuracion = cl;

            // Debug changes only for the values "1" or "0"; a missing or different value leaves
            // whatever the new ConfiguracionLog started with.
            if (ConfigurationManager.AppSettings["Debug"] == "1")
                LogsUtils.Configuracion.Debug = true;
            else if (ConfigurationManager.AppSettings["Debug"] == "0") LogsUtils.Configuracion.Debug = false;

            // Copied as is, which is null when the setting is absent.
            LogsUtils.Configuracion.RutaCarpetaLogs = 
                ConfigurationManager.AppSettings["RutaCarpetaLogs"];
            // Agrego info de version
            var assembly = Assembly.GetCallingAssembly();
            // GetCallingAssembly returns the assembly that called ConfigurarLog, so the start line
            // shows the caller's file version, not this library's.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
            LogsUtils.Loguear($"--- Inicio --- {ProjectName} versión {fvi.FileVersion}");
            // Archiving runs after the configuration and the start line, and uses CompressLogs'
            // own defaults for the folder and the age.
            if (CompressPreviousLogs) CompressLogs(null,null);
        }
    }
}
