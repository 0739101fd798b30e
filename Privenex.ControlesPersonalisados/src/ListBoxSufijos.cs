using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Elección de un sufijo de una lista. Los elementos muestran sus propiedades SUFIJO y DETALLE ("AB01 - DETALLE").
    /// </summary>
    public class ListBoxSufijos : Form
    {
        private readonly ListBox listBox = new ListBox();

        private ListBoxSufijos(string mensaje, IEnumerable<string> textos)
        {
            Text = "Ingrese sufijo";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 300);
            var lblMensaje = new Label { Text = mensaje, Location = new Point(12, 9), Size = new Size(316, 20), TextAlign = ContentAlignment.MiddleCenter };
            listBox.Location = new Point(12, 34);
            listBox.Size = new Size(316, 212);
            listBox.HorizontalScrollbar = true;
            listBox.Items.AddRange(textos.Cast<object>().ToArray());
            var botonOK = new Button { Text = "Ingresar", DialogResult = DialogResult.OK, Location = new Point(253, 262), Size = new Size(75, 23) };
            var botonCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(12, 262), Size = new Size(75, 23) };
            listBox.DoubleClick += (s, e) => { if (listBox.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { lblMensaje, listBox, botonOK, botonCancelar });
            AcceptButton = botonOK;
            CancelButton = botonCancelar;
        }

        private static string Propiedad(object elemento, string nombre)
        {
            return TypeDescriptor.GetProperties(elemento)[nombre]?.GetValue(elemento) as string;
        }

        /// <summary>
        /// Empieza con el sufijo valorDefecto elegido (o el primero). Con OK deja en seleccion el índice elegido.
        /// </summary>
        public static DialogResult Mostrar<T>(string mensaje, List<T> listaSufijos, ref int seleccion, string valorDefecto = "")
        {
            using (var form = new ListBoxSufijos(mensaje, listaSufijos.Select(s => Propiedad(s, "SUFIJO") + " - " + Propiedad(s, "DETALLE"))))
            {
                int defecto = listaSufijos.FindIndex(s => Propiedad(s, "SUFIJO") == valorDefecto);
                form.listBox.SelectedIndex = defecto >= 0 ? defecto : (listaSufijos.Count > 0 ? 0 : -1);
                DialogResult resultado = form.ShowDialog();
                if (resultado == DialogResult.OK && form.listBox.SelectedIndex >= 0)
                {
                    seleccion = form.listBox.SelectedIndex;
                }
                return resultado;
            }
        }
    }
}
