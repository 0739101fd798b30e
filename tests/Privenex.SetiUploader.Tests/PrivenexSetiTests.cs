using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Privenex.Privenex.SetiUploader;
using Privenex.Tests;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.SetiUploader.Tests
{
    public class PrivenexSetiTests
    {
        /// <summary>
        /// Program.Main: bajo Mono el componente de licencia no se puede crear, el programa muestra
        /// su mensaje y termina sin abrir frmMain.
        /// </summary>
        [Fact]
        public void Arranque_sin_licencia_muestra_el_mensaje_y_termina()
        {
            string[] mensajes = EnDominio(new Dictionary<string, string>(), p => p.EjecutarMain());
            Assert.Equal(new[] { "Privenex Seti.|No se puede crear una instancia del componente para validar la licencia." }, mensajes);
        }

        /// <summary>
        /// frmMain detras de la licencia: carga, login (frmLogin, AfipApps y SetiUpload.loginByToken
        /// contra el stand-in de AFIP), grillas desde el stand-in de SQL Server, y "Subir pdfs F3101":
        /// upload del PDF de la familia, captcha (frmCaptcha) y acuse; la familia y la operacion quedan
        /// procesadas (estado 15) con su acuse y la DJ presentada guardada.
        /// </summary>
        [Fact]
        public void FrmMain_carga_grillas_y_sube_el_pdf_de_la_familia()
        {
            using (var sql = SqlServerStandIn.Iniciar(new[] { "F3101_Test=sql/F3101.sql" }))
            using (var afip = new AfipSiteStandIn("<sitioAfip captcha=\"ABC123\"><usuario cuit=\"20111111112\" clave=\"Clave2024\"/></sitioAfip>"))
            {
                string cadena = sql.CadenaConexion("F3101_Test");
                string pdf = Path.Combine(afip.Carpeta, "24001IC04000101A_fam1.pdf");
                File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n", Encoding.ASCII);
                int idFamilia;
                using (var cn = new SqlConnection(cadena))
                {
                    cn.Open();
                    var cmd = new SqlCommand("INSERT INTO F3101 (NroOperacion, Raiz, Estado, TipoDocumentacion) VALUES (@nro, @raiz, 0, '000')", cn);
                    cmd.Parameters.AddWithValue("@nro", "24001IC04000101A");
                    cmd.Parameters.AddWithValue("@raiz", afip.Carpeta);
                    cmd.ExecuteNonQuery();
                    cmd = new SqlCommand("INSERT INTO FamiliasXF3101 (IdF3101, Familia, Path, Estado, EsFinal, SizeFile) " +
                                         "SELECT Id, 'fam1', @path, 0, 1, 77 FROM F3101 WHERE NroOperacion = @nro; SELECT CAST(SCOPE_IDENTITY() AS int)", cn);
                    cmd.Parameters.AddWithValue("@path", pdf);
                    cmd.Parameters.AddWithValue("@nro", "24001IC04000101A");
                    idFamilia = Convert.ToInt32(cmd.ExecuteScalar());
                }

                var config = new Dictionary<string, string> { { "SQLconnectionString", cadena }, { "HostDummy", afip.HostDummy } };
                string[] r = EnDominio(config, p => p.CargarYSubir("20111111112", "Clave2024", "ABC123"));
                Assert.True(r.Length == 2, string.Join("\n", r) + "\n" + afip.Registro);
                Assert.Equal("pendientes=1 activas=1", r[0]);
                Assert.Equal("pendientes=0 activas=0", r[1]);

                using (var cn = new SqlConnection(cadena))
                {
                    cn.Open();
                    var rd = new SqlCommand("SELECT FamiliasXF3101.Estado, FamiliasXF3101.Ticket, F3101.Estado AS EstadoOperacion, DJPresentada.Cuit " +
                                            "FROM FamiliasXF3101 INNER JOIN F3101 ON F3101.Id = FamiliasXF3101.IdF3101 " +
                                            "LEFT JOIN DJPresentada ON DJPresentada.IdFamilia = FamiliasXF3101.Id " +
                                            "WHERE FamiliasXF3101.Id = " + idFamilia, cn).ExecuteReader();
                    Assert.True(rd.Read());
                    Assert.Equal(15, Convert.ToInt32(rd["Estado"]));
                    Assert.Equal(15, Convert.ToInt32(rd["EstadoOperacion"]));
                    Assert.Equal("20111111112", rd["Cuit"].ToString());
                    Assert.Contains("Acuse de recibo de DJ", File.ReadAllText(rd["Ticket"].ToString()));
                }
                Assert.Single(Directory.GetFiles(Path.Combine(afip.CarpetaGuardado, "seti", "20111111112"), "*fam1.pdf"));
            }
        }

        /// <summary>
        /// frmMain sin la solapa de inconsistencias (MostrarOperacionesInconsistentes=0) y sin login:
        /// quedan las otras solapas; "Copiar ruta" desde la grilla de pendientes copia la carpeta de esa
        /// fila; "Salir" cierra el formulario.
        /// </summary>
        [Fact]
        public void FrmMain_sin_inconsistencias_copia_la_ruta_de_la_grilla_y_Salir_cierra()
        {
            using (var sql = SqlServerStandIn.Iniciar(new[] { "F3101_Test=sql/F3101.sql" }))
            {
                string cadena = sql.CadenaConexion("F3101_Test");
                using (var cn = new SqlConnection(cadena))
                {
                    cn.Open();
                    new SqlCommand("INSERT INTO F3101 (NroOperacion, Raiz, Estado) VALUES ('24001IC04000101A', '/no-existe/A', 0), ('24001IC04000102B', '/no-existe/B', 5); " +
                                   "INSERT INTO FamiliasXF3101 (IdF3101, Familia, Path, Estado) SELECT Id, 'fam1', 'fam1.pdf', Estado FROM F3101 ORDER BY Id", cn).ExecuteNonQuery();
                }
                var config = new Dictionary<string, string> { { "SQLconnectionString", cadena }, { "MostrarOperacionesInconsistentes", "0" } };
                string[] r = EnDominio(config, p => p.CopiarRutaYSalir());
                Assert.Equal(new[] { "solapas=7", "Privenex Seti|No se encuentra la carpeta: /no-existe/A", "cerrado=True" }, r);
            }
        }

        /// <summary>
        /// Corre el programa en un AppDomain propio, con el App.config de los tests y los appSettings
        /// dados (Configuracion los guarda en estaticos y Application.Exit cierra todo el dominio).
        /// </summary>
        private static string[] EnDominio(Dictionary<string, string> valores, Func<Programa, string[]> ejecutar)
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            XDocument doc = XDocument.Load(setup.ConfigurationFile);
            foreach (XElement add in doc.Root.Element("appSettings").Elements("add"))
                if (valores.TryGetValue((string)add.Attribute("key"), out var valor))
                    add.SetAttributeValue("value", valor);
            string archivo = Path.Combine(Path.GetTempPath(), "privenex-seti-" + Guid.NewGuid().ToString("N") + ".config");
            doc.Save(archivo);
            AppDomain dominio = AppDomain.CreateDomain("PrivenexSeti", null, new AppDomainSetup { ApplicationBase = setup.ApplicationBase, ConfigurationFile = archivo });
            try
            {
                var programa = (Programa)dominio.CreateInstanceAndUnwrap(typeof(Programa).Assembly.FullName, typeof(Programa).FullName);
                return ejecutar(programa);
            }
            finally
            {
                AppDomain.Unload(dominio);
                File.Delete(archivo);
            }
        }
    }

    /// <summary>Corre el programa dentro del AppDomain donde se crea; devuelve lo que se vio (mensajes, filas de las grillas).</summary>
    public class Programa : MarshalByRefObject
    {
        public string[] EjecutarMain()
        {
            var mensajes = new List<string>();
            using (new Dialogos(f => { mensajes.Add(f.Text + "|" + Dialogos.TextoMessageBox(f)); f.Close(); }))
            {
                Type programa = typeof(frmMain).Assembly.GetType("Privenex.SetiUploader.Program");
                programa.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            return mensajes.ToArray();
        }

        /// <summary>
        /// Muestra frmMain (login en frmLogin), anota las filas de las grillas de pendientes y activas,
        /// elige "Subir pdfs F3101" (captcha en frmCaptcha) y anota las filas otra vez. Cualquier
        /// MessageBox se agrega al resultado.
        /// </summary>
        public string[] CargarYSubir(string usuario, string clave, string captcha)
        {
            var resultado = new List<string>();
            var dialogos = new Dialogos(f =>
            {
                if (f is frmLogin)
                {
                    Texto(f, "txtUsuario", usuario);
                    Texto(f, "txtClave", clave);
                    Boton(f, "btnAceptar");
                }
                else if (f is frmCaptcha)
                {
                    Texto(f, "txtCaptcha", captcha);
                    Boton(f, "btnAceptar");
                }
                else
                {
                    resultado.Add(f.Text + "|" + Dialogos.TextoMessageBox(f));
                    f.Close();
                }
            });
            var main = new frmMain();
            // Xvfb no tiene administrador de ventanas: al minimizar a la bandeja, ShowInTaskbar = false
            // recrea la ventana minimizada y Mono espera para siempre que se muestre. Ya en false, no se recrea.
            main.ShowInTaskbar = false;
            try
            {
                main.Show();
                resultado.Add(Filas(main));
                ((ToolStripMenuItem)Campo(main, "mnuAdminUpload")).PerformClick();
                resultado.Add(Filas(main));
            }
            finally
            {
                dialogos.Dispose();
                main.Dispose();
            }
            return resultado.ToArray();
        }

        /// <summary>
        /// Muestra frmMain cerrando el login, anota las solapas, copia la ruta de la primera fila de
        /// pendientes (clic derecho y menu contextual) y elige "Salir".
        /// </summary>
        public string[] CopiarRutaYSalir()
        {
            var resultado = new List<string>();
            var dialogos = new Dialogos(f => { if (!(f is frmLogin)) resultado.Add(f.Text + "|" + Dialogos.TextoMessageBox(f)); f.Close(); });
            var main = new frmMain();
            main.ShowInTaskbar = false;
            try
            {
                main.Show();
                resultado.Add("solapas=" + ((TabControl)Campo(main, "Tab")).TabPages.Count);
                var pendientes = (DataGridView)Campo(main, "gvF3101Pendientes");
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pendientes,
                    new object[] { new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
                ((ToolStripMenuItem)Campo(main, "mnuContextOpenFolder")).PerformClick();
                ((ToolStripMenuItem)Campo(main, "mnuAdminSalir")).PerformClick();
                resultado.Add("cerrado=" + main.IsDisposed);
            }
            finally
            {
                dialogos.Dispose();
                main.Dispose();
            }
            return resultado.ToArray();
        }

        private static string Filas(frmMain main)
        {
            return "pendientes=" + ((DataGridView)Campo(main, "gvF3101Pendientes")).Rows.Count +
                   " activas=" + ((DataGridView)Campo(main, "gvF3101")).Rows.Count;
        }

        private static object Campo(object o, string nombre)
        {
            return o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static void Texto(Form f, string nombre, string valor)
        {
            f.Controls.Find(nombre, true)[0].Text = valor;
        }

        private static void Boton(Form f, string nombre)
        {
            ((Button)f.Controls.Find(nombre, true)[0]).PerformClick();
        }
    }

    /// <summary>
    /// Atiende los dialogos modales que abre el programa (frmLogin, frmCaptcha, MessageBox) desde un
    /// timer del mismo hilo, que sigue corriendo dentro del ciclo modal de ShowDialog.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 200 };
        private readonly HashSet<Form> _atendidos = new HashSet<Form>();

        public Dialogos(Action<Form> atender)
        {
            _timer.Tick += (s, e) =>
            {
                var abiertos = new List<Form>();
                foreach (Form f in Application.OpenForms) abiertos.Add(f);
                foreach (Form f in abiertos)
                {
                    if (!f.Modal || !f.Visible || _atendidos.Contains(f)) continue;
                    _atendidos.Add(f);
                    _timer.Enabled = false;
                    try { atender(f); }
                    finally { _timer.Enabled = true; }
                    return;
                }
            };
            _timer.Start();
        }

        /// <summary>Texto de un MessageBox de Mono (campo msgbox_text de MessageBoxForm).</summary>
        public static string TextoMessageBox(Form f)
        {
            FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return campo == null ? "" : (string)campo.GetValue(f);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
