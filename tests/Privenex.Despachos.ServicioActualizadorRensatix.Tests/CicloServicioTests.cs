using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Dapper;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Despachos.ServicioActualizadorRensatix.Tests
{
    /// <summary>
    /// Two cycles of the service (ServicioActualizador's timer handler: MoverArchivosError, the three loaders, ProcesarDatosRensatix) on
    /// folders of Rensatix files, the files of the first cycle's Error folders mended before the second (ProcesarConError=1), against the SQL Server stand-in with 007's Despachos.sql and the linked PrivenexMOAServer.
    /// The Login API is not running (UrlApiLogin points at a closed port): the cycle goes on with empty lists. The cycle runs
    /// in the culture of the service's machines, es-AR (the README starts it with LANG=es_AR.UTF-8).
    /// </summary>
    public class CicloServicioTests : IDisposable
    {
        const string Oficializado = "24001IC04000123A";
        const string Base64Despacho = "24001IC04000124B";
        const string Despachante = "20999999995";
        const string ImpoExpo = "30700000001";
        const string Pendiente = "24001IC04000200A";

        readonly SqlServerStandIn servidor = SqlServerStandIn.Iniciar(
            new[] { "Despachos=sql/Despachos.sql", "PrivenexMOAServer=sql/PrivenexMOAServer.sql" }, new[] { "192.168.2.186=PrivenexMOAServer" });
        readonly string raiz = Path.Combine(Path.GetTempPath(), "rensatix-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            servidor.Dispose();
            try { Directory.Delete(raiz, true); } catch (IOException) { }
        }

        string Carpeta(string nombre) { return Path.Combine(raiz, nombre); }

        [Fact]
        public void CicloCargaLosArchivosEnLasTablasRensatixYLosPasaAlDespacho()
        {
            string hoy = DateTime.Today.ToString("dd/MM/yyyy");
            using (var db = new SqlConnection(servidor.CadenaConexion("Despachos")))
            {
                db.Execute("insert into CuitRegeneradorPdf (CUIT, Active) values (@Despachante, 1), (@ImpoExpo, 1)", new { Despachante, ImpoExpo });
                db.Execute("insert into DespachantesHabilitadosRensatixLQA (CuitDespachante, Habilitado) values (@Despachante, 1)", new { Despachante });
                // The carátula already exists (another process set TipoImpoExpo) and item 1 already has one tax line.
                db.Execute("insert into Despacho (NroDespacho, TipoImpoExpo, EsSALIParcial) values (@Oficializado, 'I', 0)", new { Oficializado });
                db.Execute("insert into Item_Liquidacion (NroDespacho, NroItem, NroLinea, CodigoConcepto, TipoObligacion) values (@Oficializado, '1', '1', '011', 'G')", new { Oficializado });
                // Pending rows the cycle cannot pass (a non-numeric item number, LIT lines of 1000 dispatches without a
                // carátula numbered above the real one) ahead of valid ones of another carátula, which must still reach it.
                db.Execute("insert into Despacho (NroDespacho, TipoImpoExpo, EsSALIParcial) values (@Pendiente, 'I', 0)", new { Pendiente });
                db.Execute("insert into Rensatix_ART (NroDespacho, NARTEXT, IESPNCE) values (@Pendiente, 'A1', 'X'), (@Pendiente, '3', '8471.30.12.000')", new { Pendiente });
                db.Execute("insert into Rensatix_CPL (NroDespacho, NART, CCPL, MCPL) values (@Pendiente, 'A1', 'MARCA', 'X'), (@Pendiente, '0000', 'NRO.REF.INTERNA', 'PED-5')", new { Pendiente });
                db.Execute("insert into Rensatix_LIT (NroDespacho, CLITTAX, CLITTYP, MLIT) values "
                    + string.Join(",", Enumerable.Range(0, 1000).Select(n => "('99001IC04" + n.ToString("000000") + "Z', '010', 'P', '1')")));
                db.Execute("insert into Rensatix_LIT (NroDespacho, CLITTAX, CLITTYP, MLIT) values (@Pendiente, '011', 'P', '120')", new { Pendiente });
            }
            using (var moa = new SqlConnection(servidor.CadenaConexion("PrivenexMOAServer")))
            {
                moa.Execute("insert into Rensatix_ART (IDDT, NARTEXT, IESPNCE) values (@Oficializado, '2', '8471.30.19.000')", new { Oficializado });
                moa.Execute("insert into Rensatix_ART (IDDT, NARTEXT, IESPNCE) values (@Pendiente, 'A2', 'X'), (@Pendiente, '4', '8471.30.19.000')", new { Pendiente });
            }

            string declaracion = "<Data>"
                + "<IEXTS><row OFIC=\"" + Oficializado + "\" IDDT=\"" + Oficializado + "\" IEXT=\"PROPIO-9\" CDDTAGR=\"" + Despachante + "\" NDDTIMMIOE=\"" + ImpoExpo + "\" REF=\"PED-77\" FOFIC=\"" + hoy + " 10:15:00\" USR=\"operador\" /></IEXTS>"
                + "<DDT><row IDDT=\"" + Oficializado + "\" ISTA=\"IC04\" CDDTAGR=\"" + Despachante + "\" NDDTIMMIOE=\"" + ImpoExpo + "\" CDDTBUR=\"001\" CDDTDEVFOB=\"DOL\" MDDTFOB=\"1500\" CDDTETA=\"OFIC\" LDDTNOMIOE=\"IMPORTADORA SA\" DDDTOFICIA=\"" + hoy + "\" /></DDT>"
                + "<ART><row IDDT=\"" + Oficializado + "\" NARTEXT=\"1\" IESPNCE=\"8471.30.12.000\" CARTPAYORI=\"CN\" MARTFOB=\"1500\" MARTUNITAR=\"12.5\" /></ART>"
                + "<CPL><row NART=\"0000\" CCPL=\"NRO.REF.INTERNA\" MCPL=\"PED-77\" /><row NART=\"0001\" CCPL=\"MARCA\" MCPL=\"ACME\" /></CPL>"
                + "<DVD><row NART=\"0000\" CDVDDOC=\"FACTURACOMERCIAL\" LDVDREFDOC=\"A-0001-00001234\" CDVDPRSDOC=\"S\" /></DVD>"
                + "<LIT><row CLITTAX=\"010\" CLITTYP=\"P\" MLIT=\"120\" /><row CLITTAX=\"011\" CLITTYP=\"G\" MLIT=\"10\" /></LIT>"
                + "<LQA><row NART=\"0001\" CLQATAX=\"010\" CLQATYP=\"P\" MLQA=\"120.5\" MLQABAS=\"1500\" QLQACOEFIC=\"8\" /></LQA>"
                + "<IMP><row NRO_HOJA=\"1\" TIPO=\"1\" NRO_CAMPO=\"01\" VALOR=\"X\" /></IMP>"
                + "</Data>";
            // UTF-8 in Base64; its importer is in CuitRegeneradorPdf but the file has no IMP section.
            string base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("<Data><IEXTS><row OFIC=\"" + Base64Despacho + "\" NDDTIMMIOE=\"" + ImpoExpo + "\" /></IEXTS>"
                + "<DDT><row CDDTAGR=\"20111111112\" LDDTNOMIOE=\"ÑANDÚ SA\" /></DDT></Data>"));

            Escribir("Json", "ok.json", "{\"xml\":\"" + declaracion.Replace("\"", "\\\"") + "\",\"Codificacion\":8}");
            Escribir("Json", "provisorio.json", "{\"xml\":\"<Data><IEXTS><row OFIC=\\\"24001IC0400\\\" /></IEXTS></Data>\"}");
            Escribir("Base64", "b64.json", "{\"xml\":\"" + base64 + "\",\"Codificacion\":8}");
            Escribir("Xml", "sinIEXTS.xml", "<Data><DDT><row ISTA=\"IC04\" /></DDT></Data>");
            Escribir("Json", "sinIEXTS.json", "{\"xml\":\"<Data><DDT><row ISTA=\\\"IC04\\\" /></DDT></Data>\"}");
            Escribir("Base64", "roto.json", "{\"xml\":\"no es Base64\",\"Codificacion\":8}");
            Func<string, string> reintento = ofic => "<Data><IEXTS><row OFIC=\"" + ofic + "\" /></IEXTS></Data>";
            EjecutarCiclos(() =>
            {
                // The first cycle left what it could not read in the Error folders it made; each file is mended there.
                File.WriteAllText(Path.Combine(Carpeta("Xml"), "Error", "sinIEXTS.xml"), reintento("24001IC04000125C"));
                File.WriteAllText(Path.Combine(Carpeta("Json"), "Error", "sinIEXTS.json"), "{\"xml\":\"" + reintento("24001IC04000126D").Replace("\"", "\\\"") + "\"}");
                File.WriteAllText(Path.Combine(Carpeta("Base64"), "Error", "roto.json"), "{\"xml\":\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(reintento("24001IC04000127E"))) + "\",\"Codificacion\":8}");
            });

            Assert.True(File.Exists(Path.Combine(Carpeta("Json"), "Procesados", "ok.json")), servidor.Salida);
            Assert.True(File.Exists(Path.Combine(Carpeta("Json"), "Provisorios", "provisorio.json")));
            Assert.True(File.Exists(Path.Combine(Carpeta("Base64"), "Procesados", "b64.json")));
            foreach (var reintentado in new[] { "Xml/sinIEXTS.xml", "Json/sinIEXTS.json", "Base64/roto.json" })
            {
                Assert.True(File.Exists(Path.Combine(Carpeta(Path.GetDirectoryName(reintentado)), "Procesados", Path.GetFileName(reintentado))), reintentado);
            }

            using (var db = new SqlConnection(servidor.CadenaConexion("Despachos")))
            {
                Assert.Equal(new[] { Oficializado, Base64Despacho, "24001IC04000125C", "24001IC04000126D", "24001IC04000127E" }, db.Query<string>("select OFIC from Rensatix_IEXTS order by OFIC"));
                Assert.Equal(1, db.ExecuteScalar<int>("select count(*) from Rensatix_IMP where NroDespacho = @Oficializado", new { Oficializado }));
                foreach (var tabla in new[] { "Rensatix_DDT", "Rensatix_ART", "Rensatix_CPL", "Rensatix_DVD", "Rensatix_LIT", "Rensatix_LQA" })
                {
                    Assert.True(db.ExecuteScalar<int>("select count(*) from " + tabla + " where NroDespacho = @Oficializado", new { Oficializado }) > 0, tabla);
                    Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from " + tabla + " where NroDespacho = @Oficializado and FechaTransferido is null", new { Oficializado }));
                }

                var despacho = db.Query("select * from Despacho where NroDespacho = @Oficializado", new { Oficializado }).Single();
                Assert.Equal(ImpoExpo, (string)despacho.CuitImpoExpo);
                Assert.Equal("IMPORTADORA SA", (string)despacho.NombreImpoExpo);
                Assert.Equal(1500f, (float)despacho.MontoFOB);
                Assert.Equal("PED-77", (string)despacho.NroReferenciaInterna);
                Assert.Equal("PROPIO-9", (string)despacho.IdentificadorPropio);
                Assert.Equal(DateTime.Today, (DateTime)despacho.FechaOficializacion);
                Assert.Equal("ÑANDÚ SA", db.ExecuteScalar<string>("select NombreImpoExpo from Despacho where NroDespacho = @Base64Despacho", new { Base64Despacho }));

                Assert.Equal(new[] { "1", "2" }, db.Query<string>("select NroItem from Item where NroDespacho = @Oficializado order by NroItem", new { Oficializado }));
                Assert.Equal("8471.30.12.000", db.ExecuteScalar<string>("select PosicionArancelaria from Item where NroItem = '1'"));
                Assert.Equal(12.5f, db.ExecuteScalar<float>("select PrecioUnitario from Item where NroItem = '1'"));
                Assert.NotNull(db.ExecuteScalar<DateTime?>("select FechaTransferido from PrivenexMOAServer.dbo.Rensatix_ART"));

                Assert.Equal("PED-77", db.ExecuteScalar<string>("select Valor from Despacho_InformacionComplementaria where NroDespacho = @Oficializado and Codigo = 'NRO.REF.INTERNA'", new { Oficializado }));
                Assert.Equal("ACME", db.ExecuteScalar<string>("select Valor from Item_InformacionComplementaria where NroDespacho = @Oficializado and NroItem = '0001'", new { Oficializado }));
                Assert.Equal("A-0001-00001234", db.ExecuteScalar<string>("select Referencia from Despacho_Documentos where NroDespacho = @Oficializado and Codigo = 'FACTURACOMERCIAL'", new { Oficializado }));
                Assert.Equal(new[] { "010", "011" }, db.Query<string>("select CodigoConcepto from Despacho_Liquidacion where NroDespacho = @Oficializado order by NroLinea", new { Oficializado }));
                Assert.Equal("2", db.ExecuteScalar<string>("select NroLinea from Item_Liquidacion where NroDespacho = @Oficializado and CodigoConcepto = '010'", new { Oficializado }));

                Assert.Equal(new[] { "3", "4" }, db.Query<string>("select NroItem from Item where NroDespacho = @Pendiente order by NroItem", new { Pendiente }));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from Rensatix_ART where FechaTransferido is null"));
                Assert.Equal("PED-5", db.ExecuteScalar<string>("select Valor from Despacho_InformacionComplementaria where NroDespacho = @Pendiente and Codigo = 'NRO.REF.INTERNA'", new { Pendiente }));
                Assert.Equal("011", db.ExecuteScalar<string>("select CodigoConcepto from Despacho_Liquidacion where NroDespacho = @Pendiente", new { Pendiente }));
            }
        }

        /// <summary>
        /// A cycle of the service, the action, and another cycle, in one AppDomain (one service object) whose config file is
        /// the service's (so nothing read the settings before; Mono 6.8 can't load a second such domain in one process).
        /// </summary>
        void EjecutarCiclos(Action entreCiclos)
        {
            var dominio = AppDomain.CreateDomain("ciclo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = EscribirConfiguracion() });
            try
            {
                var ejecutor = (EjecutorCiclo)dominio.CreateInstanceAndUnwrap(typeof(EjecutorCiclo).Assembly.FullName, typeof(EjecutorCiclo).FullName);
                ejecutor.EjecutarCiclo();
                entreCiclos();
                ejecutor.EjecutarCiclo();
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        void Escribir(string carpeta, string nombre, string contenido)
        {
            Directory.CreateDirectory(Carpeta(carpeta));
            File.WriteAllText(Path.Combine(Carpeta(carpeta), nombre), contenido);
        }

        /// <summary>
        /// The service's own App.config with the folders, the log folder and the stand-in's port filled in, as the config
        /// file of a new AppDomain in which the cycle runs (so nothing read the settings before).
        /// </summary>
        string EscribirConfiguracion()
        {
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicioActualizadorRensatix.config"));
            Action<string, string> ajuste = (clave, valor) => config.Descendants("add").Single(a => (string)a.Attribute("key") == clave).SetAttributeValue("value", valor);
            ajuste("RutaCarpetaArchivosRensatix", Carpeta("Json"));
            ajuste("RutaCarpetaArchivosRensatixBase64", Carpeta("Base64"));
            ajuste("RutaCarpetaArchivosRensatixBase64Automatizador", Carpeta("Base64Automatizador"));
            ajuste("RutaCarpetaArchivosRensatixXml", Carpeta("Xml"));
            ajuste("RutaCarpetaLogs", Carpeta("Logs"));
            ajuste("ProcesarConError", "1");
            config.Descendants("add").Single(a => (string)a.Attribute("name") == "DespachosContext").SetAttributeValue("connectionString", servidor.CadenaConexion("Despachos"));
            string ruta = Path.Combine(raiz, "ServicioActualizadorRensatix.config");
            config.Save(ruta);
            return ruta;
        }
    }

    /// <summary>Runs one cycle of ServicioActualizador (its timer handler) in the AppDomain it is created in, under es-AR.</summary>
    public class EjecutorCiclo : MarshalByRefObject
    {
        ServicioActualizador servicio;

        public void EjecutarCiclo()
        {
            var cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-AR");
            if (servicio == null) { servicio = new ServicioActualizador(); }
            try
            {
                typeof(ServicioActualizador).GetMethod("mytimer_Elapsed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(servicio, new object[] { null, null });
            }
            finally
            {
                ((System.Timers.Timer)typeof(ServicioActualizador).GetField("mytimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(servicio)).Enabled = false;
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }
    }
}
