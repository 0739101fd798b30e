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
    /// One SQL Server stand-in (INTERNOS, PROCESOXML, the /api/XML database and the report databases) and one Selderix
    /// stand-in (/api/XML, the queue and the document service, over a temporary folder) for the whole assembly: the
    /// data-access classes read their connection strings once per process (DataAccessConfig.xml) and WebServices its base
    /// address once.
    /// </summary>
    public sealed class StandInsSelderix : IDisposable
    {
        public readonly SqlServerStandIn Sql;
        public readonly ServidorXml Api;

        public StandInsSelderix()
        {
            // Under Mono the first SOAP client (QueueWS, SOAPDocumentService) puts System.Web's config system in place, which
            // reads the test host's config instead of this assembly's: make one now and put the assembly's back.
            var sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object deLasPruebas = sistema?.GetValue(null);
            new Privenex.LibWebServiceSelderix.com.selderix.ecomexqa.QueueWS().Dispose();
            sistema?.SetValue(null, deLasPruebas);
            // The program reads the web service addresses from its config: they name a free port.
            int puerto = ProcesoStandIn.PuertoLibre();
            Configuracion.Poner("UrlWebServiceXml", "http://127.0.0.1:" + puerto + "/");
            Configuracion.Poner("UrlXmlActualizacion", "http://127.0.0.1:" + puerto + "/update.xml");
            Configuracion.Poner("UrlWebServiceGet", "http://127.0.0.1:" + puerto + "/QueueWS");
            Configuracion.Poner("UrlWebServicePost", "http://127.0.0.1:" + puerto + "/DocumentService");
            Configuracion.Poner("PathArchivosXmlImpo", Path.Combine(Carpeta, "impo"));
            Configuracion.Poner("PathArchivosXmlExpo", Path.Combine(Carpeta, "expo"));

            Sql = SqlServerStandIn.Iniciar(new[] { "INTERNOS=sql/Internos.sql", "PROCESOXML=sql/Historial.sql", "SelderixXml=sql/ContextoDbXml.sql",
                "PRIVENEX2000=sql/Privenex2000.sql", "PrivenexSeguimiento=sql/PrivenexSeguimiento.sql" });
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataAccessConfig.xml"),
                "<DataAccessConfig><Entidad Nombre=\"INTERNOS\" ConnectionString=\"" + Sql.CadenaConexion("INTERNOS") + "\" />" +
                "<Entidad Nombre=\"HISTORIAL\" ConnectionString=\"" + Sql.CadenaConexion("PROCESOXML") + "\" /></DataAccessConfig>");
            Api = new ServidorXml(puerto, Sql.CadenaConexion("SelderixXml"), Path.Combine(Carpeta, "cola"), Path.Combine(Carpeta, "documentos"));
            Api.Iniciar();
        }

        public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "selderix-" + Guid.NewGuid().ToString("N"));

        public string Internos { get { return Sql.CadenaConexion("INTERNOS"); } }

        public string ProcesoXml { get { return Sql.CadenaConexion("PROCESOXML"); } }

        public string SelderixXml { get { return Sql.CadenaConexion("SelderixXml"); } }

        public void Dispose()
        {
            Api.Dispose();
            Sql.Dispose();
            try { Directory.Delete(Carpeta, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Selderix")]
    public class ColeccionSelderix : ICollectionFixture<StandInsSelderix>
    {
    }
}
