/*
 * Finds appsettings.json for the running program and returns its ConfiguracionAplicacion section,
 * deserialized with Newtonsoft.Json through the AppSettingsJson wrapper. The folder searched
 * depends on SesionUtilidades.EsWorkerService, and a missing file is logged and yields null.
 */
using GarneRen.General.Entidades.Configuracion.Core;
using GarneRen.General.Sesion;
using Newtonsoft.Json;
using System;
using System.IO;

namespace GarneRen.General
{
    public static class ConfiguracionAplicacionJsonUtils
    {

        public static ConfiguracionJsonCore ObtenerConfiguracionAplicacion()
        {
            string RutaEjecucion = "";

            // Worker services look in the app domain's base directory; every other program looks
            // in the process's current working directory, which can differ from where the binaries
            // sit.
            if (SesionUtilidades.EsWorkerService)
            {
                RutaEjecucion = AppDomain.CurrentDomain.BaseDirectory;
            }
            else
            {
                RutaEjecucion = Environment.CurrentDirectory;
            }

            string RutaArchivo = RutaEjecucion + "/appsettings.json";

            RutaArchivo = ArchivoUtils.FormatearRuta(RutaArchivo);

            LogsUtils.LoguearTxt("Buscando archivo de configuracion: " + RutaArchivo);


            if (File.Exists(RutaArchivo))
            {
                string ContenidoArchivo = File.ReadAllText(RutaArchivo);

                var ConfiguracionApp = JsonConvert.DeserializeObject<AppSettingsJson>(ContenidoArchivo);


                // If the JSON has no such section, the property is null and that null is what
                // callers receive.
                return ConfiguracionApp.ConfiguracionAplicacion;
            }
            else
            {
                LogsUtils.LoguearTxt("No se ha podido encontrar el archivo de configuracion");

                return null;
            }
        }

    }
}
