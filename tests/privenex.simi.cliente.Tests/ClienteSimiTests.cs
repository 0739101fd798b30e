using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using privenex.simi.cliente;
using privenex.simi.cliente.UserControls;
using Privenex.Tests;
using Privenex.Tests.Shared;
using Xunit;

namespace privenex.simi.cliente.Tests
{
    public class ClienteSimiTests
    {
        private const string Despacho = "24001SIMI000101X";

        /// <summary>
        /// Program.Main: ProgressDialog mientras se abre AplicacionEnviarPDFLNA, FormPrincipal lista los despachos SIMI del
        /// stand-in de SQL Server; "Cargar datos" abre FormCargaDatos con el anexo II y "Guardar, Generar y Enviar PDF"
        /// manda el pedido al web service SIMI (IniciarProcesoPdf), deja la operacion en Procesando y muestra el PDF;
        /// abierto otra vez, el despacho figura como enviado (el servicio ya hizo el PDF).
        /// </summary>
        [Fact]
        public void Arranca_lista_los_despachos_y_envia_el_pdf_al_servicio_simi()
        {
            using (var sql = IniciarSql())
            using (var simi = new SimiService.ServidorSimi(ProcesoStandIn.PuertoLibre()))
            {
                simi.Iniciar();
                var config = Configuracion(sql, simi);
                config["ModoLocal"] = "0";
                string[] vistos = EnDominio(config, p => p.Ejecutar(Despacho, false));
                string todo = string.Join("\n", vistos);

                Assert.True(vistos.Contains("despachos: " + Despacho), todo);
                Assert.Contains("anexos: II", vistos);
                Assert.Contains("ticket: Operación todavía no fue enviada", vistos);
                Assert.Contains("mensaje: ¿Está seguro que desea enviar el PDF a Afip?", vistos);
                Assert.Contains("vista previa: %PDF", vistos);
                Assert.Contains("ticket: Operación enviada a Afip. Nro Ticket: ", vistos);
                using (var cn = new SqlConnection(sql.CadenaConexion("AplicacionEnviarPDFLNA")))
                {
                    cn.Open();
                    var rd = new SqlCommand("SELECT o.Estado, o.FechaSubida, d.Anexo, d.Descripcion FROM Operacion o INNER JOIN DatosSYDELIA d ON d.OperacionId = o.Id WHERE o.Despacho = '" + Despacho + "'", cn).ExecuteReader();
                    Assert.True(rd.Read(), todo);
                    Assert.Equal((int)DA.EstadoOperacion.Procesando, Convert.ToInt32(rd["Estado"]));
                    Assert.NotEqual(DBNull.Value, rd["FechaSubida"]);
                    Assert.Equal("II", rd["Anexo"]);
                    Assert.Equal("ZAPATOS DE CUERO", rd["Descripcion"]);
                }
            }
        }

        /// <summary>
        /// Modo local: "Generar PDF" lo pide al servicio SIMI (DescargarLocal) y lo guarda en
        /// PathCarpetaPdfLocal/despacho; "Enviar PDF a Afip" de FormPrincipal lo sube por la solicitud de contacto de mecon
        /// (stand-in de AFIP) y la operacion queda ViajandoAAfip con el numero de ticket.
        /// </summary>
        [Fact]
        public void Genera_el_pdf_local_y_lo_envia_a_afip()
        {
            using (var sql = IniciarSql())
            using (var simi = new SimiService.ServidorSimi(ProcesoStandIn.PuertoLibre()))
            using (var afip = new AfipSiteStandIn())
            {
                simi.Iniciar();
                string carpeta = Path.Combine(afip.Carpeta, "pdfs");
                var config = Configuracion(sql, simi);
                config["ModoLocal"] = "1";
                config["PathCarpetaPdfLocal"] = carpeta;
                config["HostDummy"] = afip.HostDummy;
                string[] vistos = EnDominio(config, p => p.Ejecutar(Despacho, true));
                string todo = string.Join("\n", vistos) + "\n" + afip.Registro;

                string pdf = Path.Combine(carpeta, Despacho, "SYDELIA.pdf");
                Assert.True(File.Exists(pdf), todo);
                string exito = vistos.FirstOrDefault(v => v.StartsWith("mensaje: Se enviaron los datos exitosamente. El número de ticket es "));
                Assert.True(exito != null, todo);
                string ticket = exito.Substring(exito.LastIndexOf(' ') + 1);
                using (var cn = new SqlConnection(sql.CadenaConexion("AplicacionEnviarPDFLNA")))
                {
                    cn.Open();
                    var rd = new SqlCommand("SELECT Estado, NroTicket, PathPdf FROM Operacion WHERE Despacho = '" + Despacho + "'", cn).ExecuteReader();
                    Assert.True(rd.Read(), todo);
                    Assert.Equal((int)DA.EstadoOperacion.ViajandoAAfip, Convert.ToInt32(rd["Estado"]));
                    Assert.Equal(ticket, rd["NroTicket"]);
                    Assert.Equal(pdf, rd["PathPdf"]);
                }
                Assert.True(Directory.Exists(Path.Combine(afip.CarpetaGuardado, "mecon", ticket)), todo);
                // El apoderado del formulario de contacto del sitio (vacio) viaja como vino, no el nombre del contacto.
                Assert.Contains("nombreApoderado=", File.ReadAllLines(Path.Combine(afip.CarpetaGuardado, "mecon", ticket, "solicitud.txt")));
            }
        }

        /// <summary>
        /// Formato de descripcion 4 (marca, modelo, unidad, cantidad, NCM y sufijos): un subitem sin sufijos de valor
        /// da marca y modelo vacios.
        /// </summary>
        [Fact]
        public void Descripcion_con_marca_y_modelo_de_un_subitem_sin_sufijos()
        {
            using (var sql = IniciarSql())
            {
                using (var cn = new SqlConnection(sql.CadenaConexion("PROCESOXML")))
                {
                    cn.Open();
                    var cmd = new SqlCommand("INSERT INTO unidades (id, Descripcion) VALUES ('07', 'PARES');" +
                        "INSERT INTO ITEMS_SUBITEMS (IDN_DESPACHO, IDN_ITEM, NRO_SUBITEM, CANTIDAD_DECLARADA) VALUES (@d, '0001', '0001', '10')", cn);
                    cmd.Parameters.AddWithValue("@d", Despacho);
                    cmd.ExecuteNonQuery();
                }
                var config = new Dictionary<string, string> { { "HISTORIAL", sql.CadenaConexion("PROCESOXML") }, { "NCM", sql.CadenaConexion("NCM") } };
                string[] descripcion = EnDominio(config, p => p.Descripcion(Despacho, 4));
                Assert.Equal("Mar: Mod: Unid:PARES Cant:10 NCM:6403.99.90 Suf:" + Environment.NewLine, descripcion[0]);
            }
        }

        private static SqlServerStandIn IniciarSql()
        {
            var sql = SqlServerStandIn.Iniciar(new[]
            {
                "PROCESOXML=sql/Historial.sql", "PROCESOXML=sql/ProcesoXml.sql", "NCM=sql/NCM.sql", "AplicacionEnviarPDFLNA=sql/AplicacionEnviarPDFLNA.sql"
            });
            using (var cn = new SqlConnection(sql.CadenaConexion("PROCESOXML")))
            {
                cn.Open();
                var cmd = new SqlCommand(
                    "INSERT INTO CARATULA_CARATULA (DESPACHO, DESTINACION, COMPRADOR_VENDEDOR, CUIT_IMPO_EXPO, NOMBRE_IMPO_EXPO, FECHA_OFICIALIZACION, IDENTIFICADOR_PROPIO) " +
                    "VALUES (@d, 'SIMI', 'SHANGHAI TRADING CO', '30712345671', 'IMPORTADORA DEL SUR SA', @f, 'C-101');" +
                    "INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, POSICION_ARANCELARIA, UNIDAD_DECLARADA, CANTIDAD_DECLARADA) VALUES (@d, '0001', '6403.99.90', '07', '10');" +
                    "INSERT INTO ITEMS_INFORMACION_COMPLEMENTARIAS (IDN_DESPACHO, IDN_ITEM, CODIGO, VALOR) VALUES (@d, '0001', 'SIMI-DESC-MERC1', 'ZAPATOS DE CUERO');" +
                    "INSERT INTO MOA_CuitImportadores (CuitImportador, NombreImportador, Domicilio, Telefonos, email, CodigoTelefono) VALUES ('30712345671', 'IMPORTADORA DEL SUR SA', 'Av. Belgrano 1234', '4000-1234', 'contacto@importadoradelsur.com.ar', '011');" +
                    "INSERT INTO MOA_Vendedores (NombreVendedor, Pais, Domicilio) VALUES ('SHANGHAI TRADING CO', 'CHINA', 'Pudong 88')", cn);
                cmd.Parameters.AddWithValue("@d", Despacho);
                cmd.Parameters.AddWithValue("@f", DateTime.Today.AddDays(-1));
                cmd.ExecuteNonQuery();
            }
            using (var cn = new SqlConnection(sql.CadenaConexion("NCM")))
            {
                cn.Open();
                new SqlCommand("INSERT INTO SYDELIAPosicionesRes5 (posicion, anexo) VALUES ('6403.99.90', 'II Calzado')", cn).ExecuteNonQuery();
            }
            return sql;
        }

        private static Dictionary<string, string> Configuracion(SqlServerStandIn sql, SimiService.ServidorSimi simi)
        {
            return new Dictionary<string, string>
            {
                { "HISTORIAL", sql.CadenaConexion("PROCESOXML") },
                { "NCM", sql.CadenaConexion("NCM") },
                { "DireccionSimiController", simi.Direccion + "api/Simi" }
            };
        }

        /// <summary>
        /// Corre el programa en un AppDomain propio con el App.config de los tests y los valores dados
        /// (appSettings o connectionStrings): AppConfig y Privenex.MOA.Web guardan la configuracion en estaticos.
        /// El dominio no se descarga: en Mono 6.8, despues de AppDomain.Unload de un dominio que inicio EF6, el
        /// dominio siguiente cae con SIGSEGV al armar los convenios de EF6 (DbModelBuilder) y tira abajo el testhost.
        /// </summary>
        private static string[] EnDominio(Dictionary<string, string> valores, Func<Programa, string[]> ejecutar)
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            XDocument doc = XDocument.Load(setup.ConfigurationFile);
            foreach (XElement add in doc.Root.Element("appSettings").Elements("add"))
                if (valores.TryGetValue((string)add.Attribute("key"), out var valor)) add.SetAttributeValue("value", valor);
            foreach (XElement add in doc.Root.Element("connectionStrings").Elements("add"))
                if (valores.TryGetValue((string)add.Attribute("name"), out var valor)) add.SetAttributeValue("connectionString", valor);
            string archivo = Path.Combine(Path.GetTempPath(), "privenex-simi-" + Guid.NewGuid().ToString("N") + ".config");
            doc.Save(archivo);
            AppDomain dominio = AppDomain.CreateDomain("PrivenexSimi", null, new AppDomainSetup { ApplicationBase = setup.ApplicationBase, ConfigurationFile = archivo });
            try
            {
                var programa = (Programa)dominio.CreateInstanceAndUnwrap(typeof(Programa).Assembly.FullName, typeof(Programa).FullName);
                return ejecutar(programa);
            }
            finally
            {
                File.Delete(archivo);
            }
        }
    }

    /// <summary>
    /// Corre Program.Main dentro del AppDomain donde se crea y lo maneja desde un timer del hilo de la interfaz (que
    /// sigue corriendo dentro de los dialogos modales), como lo haria el usuario; devuelve lo que se vio.
    /// </summary>
    public class Programa : MarshalByRefObject
    {
        private readonly List<string> vistos = new List<string>();
        private readonly HashSet<Form> mensajes = new HashSet<Form>();
        private int paso;

        public string[] Ejecutar(string despacho, bool enviarAAfip)
        {
            DateTime inicio = DateTime.Now;
            var timer = new Timer { Interval = 250 };
            timer.Tick += (s, e) =>
            {
                if ((DateTime.Now - inicio).TotalSeconds > 150)
                {
                    vistos.Add("tiempo agotado en el paso " + paso);
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
                    Application.Exit();
                    return;
                }
                Atender(despacho, enviarAAfip);
                if (paso == 10) timer.Stop();
            };
            timer.Start();
            typeof(FormPrincipal).Assembly.GetType("privenex.simi.cliente.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();
            return vistos.ToArray();
        }

        /// <summary>Los datos del despacho como los importa FormCargaDatos: la descripcion del primer anexo.</summary>
        public string[] Descripcion(string despacho, int formato)
        {
            DAL.AccesoDatos.Inicializar(false);
            return new[] { importDatos.ImportadorDatosAnexos.Importar(despacho, formato)[0].Descripcion };
        }

        private void Atender(string despacho, bool enviarAAfip)
        {
            var abiertos = Application.OpenForms.Cast<Form>().ToList();
            foreach (Form f in abiertos.Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !mensajes.Contains(f)))
            {
                mensajes.Add(f);
                string texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                vistos.Add("mensaje: " + texto);
                f.BeginInvoke(new Action(() =>
                {
                    f.DialogResult = texto.StartsWith("¿Está seguro") ? DialogResult.Yes : DialogResult.OK;
                    f.Close();
                }));
                return;
            }
            var formPrincipal = abiertos.OfType<FormPrincipal>().FirstOrDefault();
            var carga = abiertos.OfType<FormCargaDatos>().FirstOrDefault(f => f.Visible);
            var vista = abiertos.OfType<VistaPrevia>().FirstOrDefault(f => f.Visible);
            var envio = abiertos.OfType<FormEnviarPdfAfip>().FirstOrDefault(f => f.Visible);
            switch (paso)
            {
                case 0:
                    var grilla = formPrincipal == null ? null : (DataGridView)Control(formPrincipal, "gridDespachos");
                    if (grilla == null || grilla.Rows.Count == 0) return;
                    vistos.Add("despachos: " + string.Join(",", grilla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DESPACHO"].Value)));
                    var fila = grilla.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["DESPACHO"].Value == despacho);
                    grilla.CurrentCell = fila.Cells["DESPACHO"];
                    Click(formPrincipal, "btnCargarDatos");
                    paso = 1;
                    break;
                case 1:
                    if (carga == null || !Control(carga, "lblNroTicket").Visible) return;
                    vistos.Add("anexos: " + string.Join(",", ((TabControl)Control(carga, "tabAnexos")).TabPages.Cast<TabPage>().Select(t => t.Text)));
                    vistos.Add("ticket: " + Control(carga, "lblNroTicket").Text);
                    Click(carga, "btnEnviarPDF");
                    paso = 2;
                    break;
                case 2:
                    if (vista == null || carga == null || !carga.Enabled) return;
                    byte[] bytes = File.ReadAllBytes(vista.PathArchivo);
                    vistos.Add("vista previa: " + Encoding.ASCII.GetString(bytes, 0, 4));
                    vista.Close();
                    carga.Close();
                    paso = enviarAAfip ? 3 : 7;
                    break;
                case 3:
                    if (carga != null || formPrincipal == null) return;
                    Click(formPrincipal, "btnEnviarAfip");
                    paso = 4;
                    break;
                case 4:
                    if (envio == null) return;
                    Click(envio, "btnIniciarSesion");
                    paso = 5;
                    break;
                case 5:
                    var etapa1 = envio == null ? null : (AfipEtapa1)Campo(envio, "afipEtapa1");
                    if (etapa1 == null || !etapa1.Visible) return;
                    // Con CUIT y tipo de empresa ya elegidos la etapa 2 arranca sola.
                    if (etapa1.CuitSeleccionado == null || etapa1.TipoEmpresaSeleccionado == null)
                    {
                        vistos.Add("cuit elegido: " + etapa1.CuitSeleccionado);
                        ((ComboBox)Control(etapa1, "cboTipoEmpresa")).SelectedIndex = 0;
                        Click(etapa1, "btnContinuar");
                    }
                    paso = 6;
                    break;
                case 6:
                    if (envio == null || !vistos.Any(v => v.StartsWith("mensaje: Se enviaron"))) return;
                    envio.Close();
                    paso = 9;
                    break;
                case 7:
                    if (carga != null || formPrincipal == null) return;
                    var despachos = (DataGridView)Control(formPrincipal, "gridDespachos");
                    despachos.CurrentCell = despachos.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["DESPACHO"].Value == despacho).Cells["DESPACHO"];
                    Click(formPrincipal, "btnCargarDatos");
                    paso = 8;
                    break;
                case 8:
                    if (carga == null || !Control(carga, "lblNroTicket").Visible) return;
                    vistos.Add("ticket: " + Control(carga, "lblNroTicket").Text);
                    carga.Close();
                    paso = 9;
                    break;
                case 9:
                    if (carga != null || envio != null || formPrincipal == null) return;
                    formPrincipal.Close();
                    paso = 10;
                    break;
            }
        }

        private static Control Control(Control padre, string nombre)
        {
            return padre.Controls.Find(nombre, true).FirstOrDefault() ?? (Control)Campo(padre, nombre);
        }

        private static object Campo(object o, string nombre)
        {
            return o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(o);
        }

        /// <summary>El clic se encola, asi el timer sigue atendiendo los dialogos que abra.</summary>
        private static void Click(Control padre, string boton)
        {
            var b = (Button)Control(padre, boton);
            padre.BeginInvoke(new Action(() => b.PerformClick()));
        }
    }
}
