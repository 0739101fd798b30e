/*
 * Appends timestamped lines to a per-day text file in a Log folder under the application's base
 * directory, creating the folder when it is missing; the Shell methods record their outcomes
 * through Add.
 */
using System;
using System.IO;

namespace Privenex.VMService
{
    public class Log
    {
        private static string Path = AppDomain.CurrentDomain.BaseDirectory + "\\Log";

        public static void Add(string sLog)
        {
            CreateDirectory();

            string fichero = GetNameFile();

            string textoLog = "";
            // DateTime.Now.ToString() formats the timestamp with the current culture's settings.
            textoLog += DateTime.Now.ToString() + " - " + sLog + System.Environment.NewLine;

            // Opens the file in append mode and closes it after each entry, so no handle stays
            // open between calls.
            StreamWriter log = new StreamWriter(Path + "/" + fichero, true);
            log.Write(textoLog);
            log.Close();
        }

        private static string GetNameFile()
        {
            // Month and day are not zero-padded, so month 3, day 5 gives a name ending in
            // _3_5.txt, and a new file starts each local calendar day.
            string fichero = "Log_Privenex.VMService_" + DateTime.Now.Year.ToString() + "_" +
                DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".txt";
            return fichero;
        }

        private static void CreateDirectory()
        {
            try
            {
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // Rethrows as a general Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }
    }
}
