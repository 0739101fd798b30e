using System;
using System.Windows.Forms;
using Privenex.LibreriaProcesoEvritra;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Búsqueda de una posición arancelaria por su comienzo; Buscar lista las posiciones.
    /// </summary>
    public class BusquedaNCM : FormIngreso
    {
        private readonly TextBox textBoxBusqueda;
        private readonly ListBox listaPosiciones = new ListBox { Width = 450, Height = 250 };

        private BusquedaNCM(string texto) : base("Búsqueda de posición arancelaria")
        {
            textBoxBusqueda = Campo("textBoxBusqueda", "Posición", new TextBox { Text = texto });
            var botonBuscar = Campo("botonBuscar", "", new Button { Text = "Buscar", AutoSize = true });
            Campo("listaPosiciones", "", listaPosiciones);
            listaPosiciones.DisplayMember = "POSICION_ARANCELARIA";
            listaPosiciones.Format += (s, e) => e.Value = ((PosicionNCM)e.ListItem).POSICION_ARANCELARIA + " - " + ((PosicionNCM)e.ListItem).Descripcion;
            botonBuscar.Click += (s, e) => Buscar();
            listaPosiciones.DoubleClick += (s, e) => { if (listaPosiciones.SelectedItem != null) DialogResult = DialogResult.OK; };
            botonOK.Click += (s, e) => Validar(listaPosiciones, listaPosiciones.SelectedItem == null ? "Elija una posición" : "");
            Shown += (s, e) => Buscar();
        }

        private void Buscar()
        {
            listaPosiciones.DataSource = AccesoDatos.BuscarNCMComenzandoCon(textBoxBusqueda.Text.Trim());
        }

        public static DialogResult Mostrar(string texto, out string ncm)
        {
            using (var form = new BusquedaNCM(texto))
            {
                DialogResult resultado = form.ShowDialog();
                ncm = (form.listaPosiciones.SelectedItem as PosicionNCM)?.POSICION_ARANCELARIA;
                return resultado;
            }
        }
    }
}
