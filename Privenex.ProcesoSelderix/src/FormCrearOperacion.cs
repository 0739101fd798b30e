using System;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Crea una operacion desde un archivo XML de Selderix: muestra la vista previa del archivo, que
    /// propone el tipo de operacion, y pide el interno y el catalogo.
    /// </summary>
    public class FormCrearOperacion : Form
    {
        private readonly TextBox txtArchivo = new TextBox { Width = 380, ReadOnly = true };
        private readonly Label lblVistaPrevia = new Label { AutoSize = true, MaximumSize = new System.Drawing.Size(560, 0) };
        private readonly ComboBox cmbTipo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly TextBox txtInterno = new TextBox { Width = 100 };
        private readonly ComboBox cmbCatalogo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, DisplayMember = "descripcionConId", ValueMember = "idcatalogo" };

        private FormCrearOperacion()
        {
            cmbTipo.DataSource = new[] { TipoOperacion.SIMI, TipoOperacion.Expo, TipoOperacion.ImpoDefinitiva };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            panel.Controls.Add(ControlesComunes.Barra(DockStyle.None, ControlesComunes.Etiqueta("Archivo"), txtArchivo, ControlesComunes.Boton("...", btnArchivo_Click)));
            panel.Controls.Add(lblVistaPrevia);
            panel.Controls.Add(ControlesComunes.Barra(DockStyle.None, ControlesComunes.Etiqueta("Tipo"), cmbTipo, ControlesComunes.Etiqueta("Interno"), txtInterno));
            panel.Controls.Add(ControlesComunes.Barra(DockStyle.None, ControlesComunes.Etiqueta("Catalogo"), cmbCatalogo));
            panel.Controls.Add(ControlesComunes.Barra(DockStyle.None, ControlesComunes.Boton("Crear operacion", btnAceptar_Click),
                new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, AutoSize = true }));
            Controls.Add(panel);
            Text = "Crear operacion desde archivo";
            Size = new System.Drawing.Size(600, 300);
            StartPosition = FormStartPosition.CenterParent;
            Load += (s, e) => ControlesComunes.CargarCatalogos(cmbCatalogo);
        }

        public static DialogResult Mostrar(out string pathArchivo, out string interno, out string catalogo, out TipoOperacion tipoOperacion)
        {
            using (var form = new FormCrearOperacion())
            {
                var resultado = form.ShowDialog();
                pathArchivo = form.txtArchivo.Text;
                interno = form.txtInterno.Text.Trim();
                catalogo = form.cmbCatalogo.SelectedValue as string ?? "";
                tipoOperacion = (TipoOperacion)form.cmbTipo.SelectedItem;
                return resultado;
            }
        }

        private void btnArchivo_Click(object sender, EventArgs e)
        {
            using (var dialogo = new OpenFileDialog { Filter = "Archivos XML|*.xml" })
            {
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                    return;
                txtArchivo.Text = dialogo.FileName;
                try
                {
                    var vista = XML.CargarVistaPrevia(dialogo.FileName);
                    lblVistaPrevia.Text = "Documento " + vista.NroDocumentoSelderix + " - " + vista.Destinacion + " - FOB " + vista.FobTotal +
                        " - Via " + vista.Via + " - Aduana " + vista.Aduana + " - Puerto " + vista.PuertoDestino + " - Embarque " + vista.Embarque;
                    cmbTipo.SelectedItem = vista.TipoXml == TipoOperacion.Exportacion ? TipoOperacion.Expo
                        : vista.TipoXml == TipoOperacion.Importacion ? TipoOperacion.SIMI : TipoOperacion.ImpoDefinitiva;
                }
                catch (Exception ex)
                {
                    Program.log.Error("Error al leer " + dialogo.FileName, ex);
                    lblVistaPrevia.Text = "No se pudo leer la vista previa: " + ex.Message;
                }
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtArchivo.Text) || (string.IsNullOrWhiteSpace(txtInterno.Text) && (TipoOperacion)cmbTipo.SelectedItem != TipoOperacion.ImpoDefinitiva))
            {
                MessageBox.Show("Elija el archivo e ingrese el interno", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
