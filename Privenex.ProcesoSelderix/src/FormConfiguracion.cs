using System;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Parametros del proceso (FTP de Interlog, email) y los mapeos de paises y unidades de Selderix
    /// a Zaltano, que se pueden borrar para volver a elegirlos en la proxima importacion.
    /// </summary>
    public class FormConfiguracion : Form
    {
        private readonly ParametrosProcesoSelderix parametros;
        private readonly DataGridView grillaPaises = ControlesComunes.Grilla();
        private readonly DataGridView grillaUnidades = ControlesComunes.Grilla();

        public FormConfiguracion()
        {
            using (var da = new ProcesoSelderixDA())
            {
                parametros = da.ObtenerParametros();
            }
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(Pagina("Parametros", new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = parametros, ToolbarVisible = false },
                ControlesComunes.Boton("Guardar", btnGuardar_Click)));
            tabs.TabPages.Add(Pagina("Mapeo de paises", grillaPaises, ControlesComunes.Boton("Eliminar mapeo", (s, e) =>
                Eliminar(grillaPaises, (da, m) => da.EliminarMapeoPaisSelderix(((MapeoPaisSelderix)m).CodigoPaisSelderix)))));
            tabs.TabPages.Add(Pagina("Mapeo de unidades", grillaUnidades, ControlesComunes.Boton("Eliminar mapeo", (s, e) =>
                Eliminar(grillaUnidades, (da, m) => da.EliminarMapeoUnidadSelderix(((MapeoUnidadSelderix)m).CodigoUnidadSelderix)))));
            Controls.Add(tabs);
            CargarMapeos();
            Text = "Configuracion";
            Size = new System.Drawing.Size(500, 450);
            StartPosition = FormStartPosition.CenterParent;
        }

        private static TabPage Pagina(string texto, Control contenido, Button boton)
        {
            var pagina = new TabPage(texto);
            pagina.Controls.Add(contenido);
            pagina.Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, boton));
            return pagina;
        }

        private void CargarMapeos()
        {
            using (var da = new ProcesoSelderixDA())
            {
                grillaPaises.DataSource = da.TodosLosMapeosPais();
                grillaUnidades.DataSource = da.TodosLosMapeosUnidad();
            }
        }

        private void Eliminar(DataGridView grilla, Action<ProcesoSelderixDA, object> eliminar)
        {
            if (grilla.SelectedRows.Count == 0)
                return;
            using (var da = new ProcesoSelderixDA())
            {
                eliminar(da, grilla.SelectedRows[0].DataBoundItem);
                da.GuardarCambios();
            }
            CargarMapeos();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                using (var da = new ProcesoSelderixDA())
                {
                    da.ModificarParametros(parametros);
                    da.GuardarCambios();
                }
                MessageBox.Show("Se guardaron los parametros", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al guardar los parametros", ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al guardar los parametros", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }
    }
}
