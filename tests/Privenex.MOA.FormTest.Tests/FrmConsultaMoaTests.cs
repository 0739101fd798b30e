using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Privenex.CALRIREN.WebScraping.Apps;
using Privenex.MOA.Web;
using Privenex.Tests;
using Privenex.Util;
using Xunit;

namespace Privenex.MOA.FormTest.Tests
{
    /// <summary>037's consultation screen (run under Xvfb) against the AFIP site stand-in: login, despachante, captcha, Estados.</summary>
    public class FrmConsultaMoaTests
    {
        private const string Datos =
            "<sitioAfip captcha=\"ABC123\">" +
            "<usuario cuit=\"20111111112\" clave=\"Clave2024\" nombre=\"PEREZ JUAN\"><despachante cuit=\"20111111112\" nombre=\"PEREZ JUAN\"/></usuario>" +
            "<declaracion valor=\"24001IC04000101A\" cuitDespachante=\"20111111112\" cuitImpoExpo=\"30700000008\" descImpoExpo=\"COMERCIAL NORTE SA\" " +
            "fechaOficializacion=\"05/03/2024\" estado=\"OFIC\" canal=\"VERDE\" fechaEstado=\"05/03/2024\" destinacion=\"IC04\"/>" +
            "</sitioAfip>";

        [Fact]
        public void ConsultaDeEstadosDesdeLaPantalla()
        {
            using (var sitio = new AfipSiteStandIn(Datos))
            {
                Configuracion.setDoAfipDummy(true);
                Configuracion.setHostDummy(sitio.HostDummy);
                // data.cnf of the screen in the test's folder instead of the machine-wide one.
                typeof(FactoryCfg).GetField("cfg", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ConfigXml(Path.Combine(sitio.Carpeta, "data.cnf")));
                string salida = Path.GetFullPath(Configuracion.getCarpetaDestino());
                Directory.CreateDirectory(salida);
                var antes = Directory.GetFiles(salida, "*.ESTADO");

                var mensajes = new List<string>();
                using (var form = new frmConsultaMOA())
                using (var cierre = new Timer { Interval = 300 })
                {
                    // A message box of the screen would wait for a click: note it and close it.
                    cierre.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        {
                            mensajes.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                            f.Close();
                        }
                    };
                    cierre.Start();
                    form.Show();
                    Application.DoEvents();
                    Control C(string nombre) => form.Controls.Find(nombre, true).Single();

                    C("txtCuit").Text = "20111111112";
                    C("txtToken").Text = "Clave2024";
                    ((Button)C("btnEnviarToken")).PerformClick();
                    var combo = (ComboBox)C("cboCuitsDespachantes");
                    Assert.True(combo.Items.Count == 1, string.Join("\n", mensajes) + sitio.Registro);
                    combo.SelectedIndex = 0;
                    ((Button)C("btnEnviarConsulta")).PerformClick();
                    Assert.NotNull(((PictureBox)C("pcCaptcha")).Image);
                    C("txtCaptcha").Text = "ABC123";
                    ((Button)C("btnEnviarCaptcha")).PerformClick();

                    C("txtCuitImpoExpo").Text = "30700000008";
                    ((DateTimePicker)C("dtpFechaDesde")).Value = new DateTime(2024, 3, 1);
                    ((DateTimePicker)C("dtpFechaHasta")).Value = new DateTime(2024, 3, 20);
                    ((Button)C("btnEstados")).PerformClick();
                    Application.DoEvents();
                    Assert.Empty(mensajes);
                }

                var nuevos = Directory.GetFiles(salida, "*.ESTADO").Except(antes).ToList();
                Assert.Single(nuevos);
                string linea = File.ReadAllLines(nuevos[0]).Single();
                Assert.StartsWith("24001IC04000101A\tOFIC\tVERDE\t05/03/2024\t", linea);
                File.Delete(nuevos[0]);
            }
        }
    }
}
