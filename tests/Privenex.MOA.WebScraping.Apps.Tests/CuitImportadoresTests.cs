using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento.DAL.Entities;
using Privenex.MOA.WebScraping.DAL;
using Privenex.Tests.Shared;
using Privenex.Util.Crud;
using Xunit;

namespace Privenex.MOA.WebScraping.Apps.Tests
{
    /// <summary>045's importers maintenance (run under Xvfb) on 046's DAL against the SQL Server stand-in.</summary>
    public class CuitImportadoresTests
    {
        [Fact]
        public void AgregarImportadorDesdeLaLista()
        {
            using (var servidor = SqlServerStandIn.Iniciar(new[] { "ProcesoXML=sql/ProcesoXml.sql", "ProcesoXML=sql/MOA_WebScraping.sql" }))
            {
                // The DamNet entity HISTORIAL of SqlFactoryDA, pointed at the stand-in through DataAccessConfig.xml.
                string dac = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataAccessConfig.xml");
                File.WriteAllText(dac, "<DataAccessConfig><Entidad Nombre=\"HISTORIAL\" ConnectionString=\"" + servidor.CadenaConexion("ProcesoXML") + "\" /></DataAccessConfig>");
                try
                {
                    Assert.True(SqlFactoryDA.getMOA_CuitEmpresaConsultaDA().insert(new MOA_CuitEmpresaConsulta { Cuit = "20111111112", Nombre = "PEREZ JUAN" }) > 0, servidor.Salida);

                    string errorCuit = null;
                    bool cerradoConInsert = false;
                    Exception fallo = null;
                    var mensajes = new System.Collections.Generic.List<string>();
                    using (var lista = new frmListMOA_CuitImportadores())
                    using (var paso = new Timer { Interval = 300 })
                    using (var cierre = new Timer { Interval = 500 })
                    {
                        // A message box of the screens would wait for a click: note it and close it.
                        cierre.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != lista && !(f is frmMOA_CuitImportadores)).ToList())
                            {
                                mensajes.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                                f.Close();
                            }
                        };
                        cierre.Start();
                        paso.Tick += (s, e) =>
                        {
                            var frm = Application.OpenForms.OfType<frmMOA_CuitImportadores>().FirstOrDefault();
                            if (frm == null) return;
                            paso.Stop();
                            try
                            {
                                Control C(string nombre) => frm.Controls.Find(nombre, true).Single();
                                var error = (ErrorProvider)typeof(frmMOA_CuitImportadores).GetField("errorProvider1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                                C("txtCuitImportador").Text = "20111111113";
                                C("txtNombreImportador").Text = "COMERCIAL NORTE SA";
                                ((ComboBox)C("cboCuitsConsultas")).SelectedIndex = 0;
                                frm.frmEnter();
                                errorCuit = error.GetError(C("txtCuitImportador"));
                                // The Insert key with the same invalid CUIT must keep the form open for correction.
                                frm.FormClosing += (o, a) => cerradoConInsert |= C("txtCuitImportador").Text == "20111111113";
                                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { new KeyEventArgs(Keys.Insert) });
                                C("txtCuitImportador").Text = "30700000008";
                                frm.frmEnter();
                            }
                            catch (Exception ex)
                            {
                                fallo = ex;
                                frm.Close();
                            }
                        };
                        lista.Show();
                        paso.Start();
                        lista.abrir(CRUD.Insert);
                    }

                    Assert.Null(fallo);
                    Assert.Empty(mensajes);
                    Assert.Equal("Debe ingresar los datos resaltados.", errorCuit);
                    Assert.False(cerradoConInsert);
                    var guardado = SqlFactoryDA.getMOA_CuitImportadoresDA().selectAll().Single();
                    Assert.Equal(new[] { "30700000008", "COMERCIAL NORTE SA", "20111111112" }, new[] { guardado.CuitImportador, guardado.NombreImportador, guardado.CuitConsulta });
                }
                finally
                {
                    File.Delete(dac);
                }
            }
        }
    }
}
