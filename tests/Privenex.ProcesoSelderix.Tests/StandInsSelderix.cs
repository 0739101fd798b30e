using System;
using System.IO;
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
            Configuracion.Poner("UrlWebServiceXml", "http://127.0.0.1:" + puerto + "/");
            Configuracion.Poner("UrlXmlActualizacion", "http://127.0.0.1:" + puerto + "/update.xml");

            Sql = SqlServerStandIn.Iniciar(new[] { "INTERNOS=sql/Internos.sql", "PROCESOXML=sql/Historial.sql", "SelderixXml=sql/ContextoDbXml.sql",
                "PRIVENEX2000=sql/Privenex2000.sql", "PrivenexSeguimiento=sql/PrivenexSeguimiento.sql" });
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
