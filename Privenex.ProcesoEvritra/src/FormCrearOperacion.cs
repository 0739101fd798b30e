using System;
using System.Windows.Forms;
using Privenex.LibreriaProcesoEvritra;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Datos para crear una operación desde un XML de Evritra: el archivo, el interno de JBA, el catálogo con el que se
    /// cruza (por defecto el último usado) y la oficialización, si ya existe.
    /// </summary>
    public class FormCrearOperacion : FormIngreso
    {
        private readonly TextBox textBoxArchivo, textBoxInterno, textBoxCatalogo, textBoxOficializacion;
        private JBACaratula internoJBA;

        private FormCrearOperacion() : base("Crear operación desde archivo")
        {
            textBoxArchivo = Campo("textBoxArchivo", "Archivo XML", new TextBox());
            var botonExaminar = Campo("botonExaminar", "", new Button { Text = "Examinar...", AutoSize = true });
            textBoxInterno = Campo("textBoxInterno", "Interno", new TextBox());
            textBoxCatalogo = Campo("textBoxCatalogo", "Catálogo", new TextBox { Text = Properties.Settings.Default.nroCatalogo });
            textBoxOficializacion = Campo("textBoxOficializacion", "Nro. de oficialización", new TextBox());
            botonExaminar.Click += BotonExaminar_Click;
            botonOK.Click += BotonOK_Click;
        }

        private void BotonExaminar_Click(object sender, EventArgs e)
        {
            using (var dialogo = new OpenFileDialog { Filter = "Archivos XML|*.xml|Todos los archivos|*.*" })
            {
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxArchivo.Text = dialogo.FileName;
                }
            }
        }

        private void BotonOK_Click(object sender, EventArgs e)
        {
            if (Validar(textBoxArchivo, Requerido(textBoxArchivo, "Seleccione el archivo XML")) &
                Validar(textBoxCatalogo, Requerido(textBoxCatalogo, "Ingrese el catálogo")) &&
                Validar(textBoxInterno, Requerido(textBoxInterno, "Ingrese el interno")))
            {
                internoJBA = AccesoDatos.BuscarInternoJBA(textBoxInterno.Text.Trim());
                Validar(textBoxInterno, internoJBA == null ? "El interno no existe en JBA" : "");
            }
        }

        public static DialogResult Mostrar(out string nroCatalogo, out string pathArchivoXml, out string nroOficializacion, out JBACaratula internoJBA)
        {
            using (var form = new FormCrearOperacion())
            {
                DialogResult resultado = form.ShowDialog();
                nroCatalogo = form.textBoxCatalogo.Text.Trim();
                pathArchivoXml = form.textBoxArchivo.Text.Trim();
                nroOficializacion = form.textBoxOficializacion.Text.Trim();
                internoJBA = form.internoJBA;
                return resultado;
            }
        }
    }
}
