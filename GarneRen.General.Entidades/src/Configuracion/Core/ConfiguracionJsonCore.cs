/*
 * Groups the application configuration: environment flags, a list of named connection strings, a
 * local performance-logging switch, and a run frequency in milliseconds.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Configuracion.Core
{
    public class ConfiguracionJsonCore
    {
        public ConfiguracionJsonCore_Ambiente Ambiente { get; set; }
        public List<ConfiguracionJsonCore_ConnectionString> ConnectionStrings { get; set; }
        public bool LoguearRendimientoLocal { get; set; }
        public int FrecuenciaEjecucionMilisegundos { get; set; }
    }
}
