using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Privenex.Tests.Shared;
using SelderixApi;
using Xunit;

namespace Privenex.ProcesoSelderix.Tests
{
    /// <summary>
    /// One SQL Server stand-in (INTERNOS, PROCESOXML and the /api/XML database) and one /api/XML stand-in for the whole
    /// assembly: the data-access classes read their connection strings once per process (DataAccessConfig.xml) and
    /// WebServices its base address once.
    /// </summary>
    public sealed class StandInsSelderix : IDisposable
    {
        public readonly SqlServerStandIn Sql;
        public readonly ServidorXml Api;

        public StandInsSelderix()
        {
            // The program reads the web service addresses from its config: they name a free port.
            int puerto = ProcesoStandIn.PuertoLibre();
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["UrlWebServiceXml"].Value = "http://127.0.0.1:" + puerto + "/";
            config.AppSettings.Settings["UrlXmlActualizacion"].Value = "http://127.0.0.1:" + puerto + "/update.xml";
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection keeps the configuration it already loaded: drop it so the saved file is read again.
            var sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            sistema?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(sistema, null);

            Sql = SqlServerStandIn.Iniciar(new[] { "INTERNOS=sql/Internos.sql", "PROCESOXML=sql/Historial.sql", "SelderixXml=sql/ContextoDbXml.sql" });
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataAccessConfig.xml"),
                "<DataAccessConfig><Entidad Nombre=\"INTERNOS\" ConnectionString=\"" + Sql.CadenaConexion("INTERNOS") + "\" />" +
                "<Entidad Nombre=\"HISTORIAL\" ConnectionString=\"" + Sql.CadenaConexion("PROCESOXML") + "\" /></DataAccessConfig>");
            Api = new ServidorXml(puerto, Sql.CadenaConexion("SelderixXml"));
            Api.Iniciar();
        }

        public string Internos { get { return Sql.CadenaConexion("INTERNOS"); } }

        public string ProcesoXml { get { return Sql.CadenaConexion("PROCESOXML"); } }

        public string SelderixXml { get { return Sql.CadenaConexion("SelderixXml"); } }

        public void Dispose()
        {
            Api.Dispose();
            Sql.Dispose();
        }
    }

    [CollectionDefinition("Selderix")]
    public class ColeccionSelderix : ICollectionFixture<StandInsSelderix>
    {
    }
}
