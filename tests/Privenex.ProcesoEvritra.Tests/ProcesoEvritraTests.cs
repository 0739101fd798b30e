using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Dapper;
using EvritraApi;
using Privenex.ProcesoEvritra;
using Privenex.Tests.Shared;
using ServidorFtpStub;
using Xunit;

// Both tests write DataAccessConfig.xml beside the assemblies, so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privenex.ProcesoEvritra.Tests
{
    public class ProcesoEvritraTests
    {
        static readonly string Carpeta = AppDomain.CurrentDomain.BaseDirectory;

        static void EscribirDataAccessConfig(SqlServerStandIn sql)
        {
            new XElement("DataAccessConfig",
                new XElement("Entidad", new XAttribute("Nombre", "INTERNOS"), new XAttribute("ConnectionString", sql.CadenaConexion("INTERNOS"))),
                new XElement("Entidad", new XAttribute("Nombre", "HISTORIAL"), new XAttribute("ConnectionString", sql.CadenaConexion("PROCESOXML"))))
                .Save(Path.Combine(Carpeta, "DataAccessConfig.xml"));
        }

        [Fact]
        public void InstaladorSql_CreaLasTablasEvritraYSePuedeCorrerOtraVez()
        {
            using (var sql = SqlServerStandIn.Iniciar(null))
            {
                EscribirDataAccessConfig(sql);
                for (int corrida = 0; corrida < 2; corrida++)
                {
                    bool mono = Type.GetType("Mono.Runtime") != null;
                    string exe = Path.Combine(Carpeta, "InstaladorSql.exe");
                    var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Carpeta };
                    using (var proceso = Process.Start(info))
                    {
                        string salida = proceso.StandardOutput.ReadToEnd();
                        proceso.WaitForExit();
                        Assert.Contains("Las tablas para el proceso Evritra se crearon exitosamente", salida);
                    }
                }
                using (var con = new SqlConnection(sql.CadenaConexion("INTERNOS")))
                {
                    Assert.Equal(0, con.ExecuteScalar<int>("SELECT COUNT(*) FROM InfoXML"));
                    Assert.Equal(0, con.ExecuteScalar<int>("SELECT COUNT(*) FROM CaratulaEvritra"));
                    Assert.Equal(0, con.ExecuteScalar<int>("SELECT COUNT(NroItemRensatix) + COUNT(NroSubitemRensatix) FROM ArticuloEvritra"));
                }
            }
        }

        // The program's main form, run on its own UI thread and driven through its buttons and dialogs.
        FormPrincipal form1;

        T Esperar<T>(Func<T> buscar, string que) where T : class
        {
            var limite = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < limite)
            {
                T t = (T)form1.Invoke(buscar);
                if (t != null) return t;
                Thread.Sleep(200);
            }
            throw new TimeoutException("No apareció " + que);
        }

        Form Dialogo(string tipo) => Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == tipo && f.Visible), tipo);

        void Esperar(Func<bool> condicion, string que) => Esperar(() => condicion() ? "" : null, que);

        static Control Control(Control padre, string nombre) => padre.Controls.Find(nombre, true).Single();

        void Clic(Control padre, string boton) => form1.BeginInvoke(new Action(() => ((Button)Control(padre, boton)).PerformClick()));

        /// <summary>Closes the message box the program shows and gives its title.</summary>
        string CerrarMensaje()
        {
            Form mensaje = Dialogo("MessageBoxForm");
            return (string)form1.Invoke(new Func<string>(() => { string titulo = mensaje.Text; mensaje.Close(); return titulo; }));
        }

        bool SinProgreso() => !Application.OpenForms.Cast<Form>().Any(f => f is Privenex.ControlesPersonalisados.ProgressDialog);

        [Fact]
        public void CreaUnaOperacionDesdeUnXml_LaCruzaConElCatalogo_LaEnviaAZaltano_YExportaElCUSRES2()
        {
            string trabajo = Path.Combine(Path.GetTempPath(), "evritra-" + Guid.NewGuid().ToString("N"));
            string carpetaFtp = Path.Combine(trabajo, "ftp"), carpetaCusres = Path.Combine(trabajo, "cusres"), xml = Path.Combine(trabajo, "factura.xml");
            Directory.CreateDirectory(carpetaCusres);
            File.WriteAllText(xml, "<Evritra><NroFactura>F-0001</NroFactura><NroDocTransporte>HAWB-123</NroDocTransporte>" +
                "<Articulo><ArticuloNro>A-100</ArticuloNro><Descripcion>Bomba centrifuga</Descripcion><Cantidad>2</Cantidad><Unitario>150.50</Unitario><Total>301.00</Total></Articulo>" +
                "<Articulo><ArticuloNro>B-200</ArticuloNro><Descripcion>Valvula</Descripcion><Cantidad>10</Cantidad><Unidad>01</Unidad><Unitario>3.25</Unitario><Total>32.50</Total></Articulo></Evritra>");
            using (var sql = SqlServerStandIn.Iniciar(new[] { "INTERNOS=CrearTablasEvritra.sql", "INTERNOS=ActualizarTablasEvritra.sql", "INTERNOS=sql/Internos.sql", "INTERNOS=sql/DatosInternos.sql",
                "PRIVENEX2000=sql/Privenex2000.sql", "PRIVENEX2000=sql/DatosPrivenex2000.sql" }))
            using (var ftp = new ServidorFtp(0, carpetaFtp))
            {
                int puertoApi = ProcesoStandIn.PuertoLibre();
                using (var api = new ServidorEvritra(puertoApi, sql.CadenaConexion("INTERNOS"), Path.Combine(carpetaFtp, "entrada"), Path.Combine(trabajo, "xml"), TimeSpan.FromMinutes(10)))
                {
                    api.RecibirXml();
                    EscribirDataAccessConfig(sql);
                    var ajustes = (ApplicationSettingsBase)typeof(FormPrincipal).Assembly.GetType("Privenex.ProcesoEvritra.Properties.Settings").GetProperty("Default").GetValue(null);
                    ajustes["urlWebService"] = "http://127.0.0.1:" + puertoApi + "/";
                    ajustes["direccionFtp"] = "127.0.0.1:" + ftp.Puerto;
                    ajustes["nombreUsuario"] = "evritra";
                    ajustes["password"] = "evritra";
                    ajustes["claveSftp"] = "";
                    ajustes["rutaDeArchivoCUSRES"] = carpetaCusres;
                    ajustes["unidadDeclaradaDefecto"] = "07";

                    var creado = new ManualResetEventSlim();
                    var ui = new Thread(() => { form1 = new FormPrincipal(); form1.HandleCreated += (s, e) => creado.Set(); Application.Run(form1); });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    Assert.True(creado.Wait(60000));
                    try
                    {
                        var principal = Esperar(() => Control(form1, "pantallaPrincipal1"), "la pantalla principal");
                        Esperar(() => SinProgreso() && ((Privenex.ControlesPersonalisados.PantallaPrincipal)principal).DataSourceGrillaCaratulas != null, "la carga de carátulas");

                        // Crear operación desde archivo: the XML, the JBA interno and the catalogue; without the catalogue
                        // the dialog stays open and marks the field.
                        Clic(principal, "botonCrearOperacionDesdeArchivo");
                        Form crear = Dialogo("FormCrearOperacion");
                        form1.Invoke(new Action(() =>
                        {
                            Control(crear, "textBoxArchivo").Text = xml;
                            Control(crear, "textBoxInterno").Text = "24001EVR000001A";
                            Control(crear, "textBoxCatalogo").Text = "";
                        }));
                        Clic(crear, "botonOK");
                        var errores = (ErrorProvider)typeof(FormIngreso).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(crear);
                        Assert.Equal("Ingrese el catálogo", (string)form1.Invoke(new Func<string>(() => errores.GetError(Control(crear, "textBoxCatalogo")))));
                        Assert.True((bool)form1.Invoke(new Func<bool>(() => crear.Visible)));
                        form1.Invoke(new Action(() => Control(crear, "textBoxCatalogo").Text = "CAT1"));
                        Clic(crear, "botonOK");
                        Esperar(() => SinProgreso() && ((Privenex.ControlesPersonalisados.PantallaPrincipal)principal).DataSourceGrillaCaratulas.Count == 1, "la carátula creada");

                        using (var con = new SqlConnection(sql.CadenaConexion("INTERNOS")))
                        {
                            var articulos = con.Query("SELECT ArticuloNro, NCMActual, Sufijos, PaisOrigen, CantidadEstadistica, UnidadEstadistica, UnidadEspecifica, UnidadDeclarada, EstadoNCM FROM ArticuloEvritra WHERE InternoNro='24001EVR000001A' ORDER BY LineaNro").ToList();
                            Assert.Equal(2, articulos.Count);
                            Assert.Equal("8413.70.10.000A", (string)articulos[0].NCMActual);
                            Assert.Equal("AA(EVRITRA)-", (string)articulos[0].Sufijos);
                            Assert.Equal("07", (string)articulos[0].UnidadDeclarada);
                            Assert.Equal("UNIDAD", (string)articulos[0].UnidadEstadistica);
                            Assert.Equal(5m, (decimal)articulos[1].CantidadEstadistica);
                            Assert.Equal("UNIDAD", (string)articulos[1].UnidadEspecifica);
                            Assert.All(articulos, a => Assert.Equal(1, (int)a.EstadoNCM));
                        }
                        // CUSRES1: the XML itself, uploaded to the FTP.
                        string cusres1 = Directory.GetFiles(carpetaFtp, "Evritra_CUSRES_*.xml").Single();
                        Assert.Equal(File.ReadAllText(xml), File.ReadAllText(cusres1));

                        // The carátula screen: send to Zaltano, where the items get built, then export CUSRES2.
                        form1.Invoke(new Action(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(Control(principal, "grillaCaratulas"), new object[] { new DataGridViewCellEventArgs(0, 0) })));
                        var pantallaCaratula = Esperar(() => { var p = Control(form1, "pantallaCaratula1"); return p.Visible && SinProgreso() ? p : null; }, "la pantalla de la carátula");
                        Esperar(() => Control(pantallaCaratula, "botonEnviarAZaltano").Enabled, "el envío a Zaltano habilitado");
                        Clic(pantallaCaratula, "botonEnviarAZaltano");
                        Assert.Equal("", CerrarMensaje());
                        using (var con = new SqlConnection(sql.CadenaConexion("INTERNOS")))
                        {
                            Assert.Equal(2, con.ExecuteScalar<int>("SELECT COUNT(*) FROM subitems WHERE interno='24001EVR000001A'"));
                            con.Execute("UPDATE subitems SET NROITEM='1', NROSUBITEM=otros WHERE interno='24001EVR000001A'");
                        }
                        Esperar(SinProgreso, "el fin del envío");

                        Clic(pantallaCaratula, "botonExportarXml");
                        Assert.Equal("", CerrarMensaje());
                        string cusres2 = Directory.GetFiles(carpetaCusres, "Evritra_CUSRES_*.xml").Single();
                        Assert.True(File.Exists(Path.Combine(carpetaFtp, Path.GetFileName(cusres2))));
                        XElement raiz = XDocument.Load(cusres2).Root;
                        Assert.Equal("2", (string)raiz.Element("Tipo"));
                        Assert.Equal(new[] { "1-1", "1-2" }, raiz.Elements("Articulo").Select(a => a.Element("NroItem").Value + "-" + a.Element("NroSubitem").Value));
                        Assert.Equal("8481.80.99.000W", raiz.Elements("Articulo").Last().Element("NCM").Value);
                        Esperar(SinProgreso, "el fin de la exportación");

                        // Importar carátula: a carátula exported by another installation, chosen in the open dialog; the
                        // carátulas are loaded again with no error shown.
                        string importada = Path.Combine(trabajo, "importada.evritra");
                        File.WriteAllText(importada, "{\"InternoNro\":\"24001EVR000002B\",\"NroCatalogo\":\"CAT1\",\"Articulos\":[{\"LineaNro\":1,\"ArticuloNro\":\"C-300\",\"Descripcion\":\"Filtro\",\"Cantidad\":1,\"Unitario\":9.5,\"Total\":9.5}]}");
                        Clic(pantallaCaratula, "botonAnterior");
                        var dialogoArchivo = (FileDialog)typeof(FormPrincipal).GetField("openFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form1);
                        // Without a folder to start in, Mono's dialog opens on ~/Desktop and, where that folder is missing
                        // (a fresh machine), stops at a message box of its own.
                        form1.Invoke(new Action(() => dialogoArchivo.InitialDirectory = trabajo));
                        Clic(principal, "botonImportarCaratulaDesdeArchivo");
                        // Mono's file dialog: its file name box and Open button.
                        Func<string, Control> deDialogo = campo => (Control)typeof(FileDialog).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogoArchivo);
                        Esperar(() => deDialogo("fileNameComboBox").FindForm()?.Visible == true, "el diálogo para abrir la carátula");
                        form1.Invoke(new Action(() =>
                        {
                            deDialogo("fileNameComboBox").Text = importada;
                            ((Button)deDialogo("openSaveButton")).PerformClick();
                        }));
                        Esperar(() => SinProgreso() && ((Privenex.ControlesPersonalisados.PantallaPrincipal)principal).DataSourceGrillaCaratulas.Count == 2, "la carátula importada");
                        Assert.False((bool)form1.Invoke(new Func<bool>(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"))));
                    }
                    finally
                    {
                        form1.Invoke(new Action(Application.ExitThread));
                        ui.Join(30000);
                        try { Directory.Delete(trabajo, true); } catch (IOException) { }
                    }
                }
            }
        }

        [Fact]
        public void Configuracion_LoQueGuardaSeLeeAlReiniciarElPrograma()
        {
            var cambios = new Dictionary<string, string>
            {
                { "direccionFtp", "127.0.0.1:2199" }, { "nombreUsuario", "operador" }, { "password", "clave" }, { "claveSftp", "/tmp/clave" },
                { "rutaDeArchivoCUSRES", "/tmp/cusres-nuevo" }, { "unidadDeclaradaDefecto", "01" }, { "urlWebService", "http://127.0.0.1:5999/" },
                { "timeOutWebService", "30" }, { "minutosAdvertenciaWebService", "15" }
            };
            ConCarpetaDeUsuarioNueva(() =>
            {
                using (var sql = SqlServerStandIn.Iniciar(new[] { "INTERNOS=CrearTablasEvritra.sql", "INTERNOS=ActualizarTablasEvritra.sql", "INTERNOS=sql/Internos.sql" }))
                {
                    EscribirDataAccessConfig(sql);
                    // One run: the values typed in the Configuración screen. The program started again shows them there.
                    Correr(c => c.Configurar(cambios));
                    Dictionary<string, string> leidos = null;
                    Correr(c => leidos = c.Leer(cambios.Keys.ToArray()));
                    Assert.Equal(cambios, leidos);
                }
            });
        }

        [Fact]
        public void CrearOperacion_ConLaConfiguracionInicial_SeCreaOtraAlReiniciarElPrograma()
        {
            string trabajo = Path.Combine(Path.GetTempPath(), "evritra-" + Guid.NewGuid().ToString("N")), xml = Path.Combine(trabajo, "factura.xml");
            Directory.CreateDirectory(trabajo);
            File.WriteAllText(xml, "<Evritra><NroFactura>F-0001</NroFactura><Articulo><ArticuloNro>A-100</ArticuloNro><Descripcion>Bomba centrifuga</Descripcion><Cantidad>2</Cantidad><Unitario>150.50</Unitario><Total>301.00</Total></Articulo></Evritra>");
            // A new user: an empty settings folder, so the program's first values (its FTP on 2121) are in force.
            try
            {
                ConCarpetaDeUsuarioNueva(() =>
                {
                    using (var sql = SqlServerStandIn.Iniciar(new[] { "INTERNOS=CrearTablasEvritra.sql", "INTERNOS=ActualizarTablasEvritra.sql", "INTERNOS=sql/Internos.sql", "INTERNOS=sql/DatosInternos.sql",
                        "PRIVENEX2000=sql/Privenex2000.sql", "PRIVENEX2000=sql/DatosPrivenex2000.sql" }))
                    using (new ServidorFtp(2121, Path.Combine(trabajo, "ftp")))
                    {
                        EscribirDataAccessConfig(sql);
                        // One operation, whose creation saves the settings; the program started again creates another.
                        Correr(c => c.CrearOperacion(xml, "24001EVR000001A", "CAT1"));
                        Correr(c => c.CrearOperacion(xml, "24001EVR000001A", "CAT1"));
                        Assert.Equal(2, Directory.GetFiles(Path.Combine(trabajo, "ftp"), "Evritra_CUSRES_*.xml").Length);
                    }
                });
            }
            finally
            {
                try { Directory.Delete(trabajo, true); } catch (IOException) { }
            }
        }

        /// <summary>Runs prueba with a user settings folder of its own, empty at first (Mono keeps user.config under XDG_DATA_HOME).</summary>
        static void ConCarpetaDeUsuarioNueva(Action prueba)
        {
            string usuario = Path.Combine(Path.GetTempPath(), "evritra-usuario-" + Guid.NewGuid().ToString("N"));
            string anterior = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", usuario);
            try
            {
                prueba();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", anterior);
                try { Directory.Delete(usuario, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// Runs the program (its Main, in an AppDomain of its own with its App.config), hands the run to mientras and
        /// closes it. The domain is left loaded: Mono 6.8 may crash after an unload.
        /// </summary>
        static void Correr(Action<Corrida> mientras)
        {
            string exe = Path.Combine(Carpeta, "Privenex.ProcesoEvritra.exe");
            var dominio = AppDomain.CreateDomain("Privenex.ProcesoEvritra.exe", null, new AppDomainSetup { ApplicationBase = Carpeta, ConfigurationFile = exe + ".config" });
            var corrida = (Corrida)dominio.CreateInstanceAndUnwrap(typeof(Corrida).Assembly.FullName, typeof(Corrida).FullName);
            var ui = new Thread(() => dominio.ExecuteAssembly(exe)) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            try
            {
                mientras(corrida);
            }
            finally
            {
                corrida.Cerrar();
            }
            Assert.True(ui.Join(60000));
        }
    }

    /// <summary>Drives a run of the program from inside its AppDomain, as a user would.</summary>
    public class Corrida : MarshalByRefObject
    {
        static T Esperar<T>(Func<T> buscar) where T : class
        {
            var limite = DateTime.Now.AddSeconds(60);
            for (T t; DateTime.Now < limite; Thread.Sleep(200))
            {
                // This thread is not the program's: its UI thread may open or close a form while Application.OpenForms is read.
                try { if ((t = buscar()) != null) return t; } catch (InvalidOperationException) { }
            }
            throw new TimeoutException(string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
        }

        /// <summary>The main form, once its start (update check, web service warning, carátulas) is over: between the
        /// warning's progress dialog and the load's, no dialog is open, and a click there is lost.</summary>
        static FormPrincipal Principal() => Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f is Privenex.ControlesPersonalisados.ProgressDialog) ? null
            : Application.OpenForms.OfType<FormPrincipal>().FirstOrDefault(f => f.Visible
                && ((Privenex.ControlesPersonalisados.PantallaPrincipal)f.Controls.Find("pantallaPrincipal1", true).Single()).DataSourceGrillaCaratulas != null));

        /// <summary>The main screen's button boton: the dialog T it opens, once its buttons take clicks.</summary>
        static T Abrir<T>(string boton) where T : Form
        {
            FormPrincipal principal = Principal();
            principal.BeginInvoke(new Action(() => ((Button)principal.Controls.Find(boton, true).Single()).PerformClick()));
            T form = Esperar(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
            Esperar(() => (Button)form.Invoke(new Func<Button>(() => form.Controls.Find("botonOK", true).OfType<Button>().SingleOrDefault(b => b.CanSelect))));
            return form;
        }

        /// <summary>The values typed in the Configuración screen, then Aceptar.</summary>
        public void Configurar(Dictionary<string, string> valores)
        {
            Form form = Abrir<FormConfiguracion>("botonConfiguracion");
            form.Invoke(new Action(() =>
            {
                foreach (var valor in valores)
                    form.Controls.Find(valor.Key, true).Single().Text = valor.Value;
                ((Button)form.Controls.Find("botonOK", true).Single()).PerformClick();
            }));
            Esperar(() => form.Visible ? null : form);
        }

        /// <summary>Crear operación desde archivo with these values, then Aceptar; done when the carátulas are loaded again.</summary>
        public void CrearOperacion(string xml, string interno, string catalogo)
        {
            FormPrincipal principal = Principal();
            var pantalla = (Privenex.ControlesPersonalisados.PantallaPrincipal)principal.Controls.Find("pantallaPrincipal1", true).Single();
            var antes = pantalla.DataSourceGrillaCaratulas;
            Form form = Abrir<FormCrearOperacion>("botonCrearOperacionDesdeArchivo");
            form.Invoke(new Action(() =>
            {
                form.Controls.Find("textBoxArchivo", true).Single().Text = xml;
                form.Controls.Find("textBoxInterno", true).Single().Text = interno;
                form.Controls.Find("textBoxCatalogo", true).Single().Text = catalogo;
                ((Button)form.Controls.Find("botonOK", true).Single()).PerformClick();
            }));
            // Read on the UI thread: the list is loaded again just before the progress dialog closes.
            Esperar(() => (FormPrincipal)principal.Invoke(new Func<FormPrincipal>(() => pantalla.DataSourceGrillaCaratulas == antes
                || Application.OpenForms.OfType<Privenex.ControlesPersonalisados.ProgressDialog>().Any() ? null : principal)));
        }

        /// <summary>What the Configuración screen shows, then Cancelar.</summary>
        public Dictionary<string, string> Leer(string[] nombres)
        {
            Form form = Abrir<FormConfiguracion>("botonConfiguracion");
            return (Dictionary<string, string>)form.Invoke(new Func<Dictionary<string, string>>(() =>
            {
                var valores = nombres.ToDictionary(n => n, n => form.Controls.Find(n, true).Single().Text);
                ((Button)form.Controls.Find("botonCancelar", true).Single()).PerformClick();
                return valores;
            }));
        }

        public void Cerrar()
        {
            // Read as in Esperar: Configuración may still be closing.
            FormPrincipal principal = null;
            for (var limite = DateTime.Now.AddSeconds(5); principal == null && DateTime.Now < limite; Thread.Sleep(100))
                try { principal = Application.OpenForms.OfType<FormPrincipal>().FirstOrDefault(); } catch (InvalidOperationException) { }
            principal?.Invoke(new Action(Application.ExitThread));
        }
    }
}
