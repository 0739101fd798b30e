using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Privenex.ControlesPersonalisados;
using Privenex.LibreriaProcesoEvritra;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Artículos de una carátula en un estado; doble clic (o Enter) abre el artículo.
    /// </summary>
    public abstract class FormArticulosCaratula : Form
    {
        private readonly string interno;
        private readonly EstadoNCM estado;
        protected readonly DataGridView grillaArticulos = new DataGridView
        {
            Name = "grillaArticulos", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            AutoGenerateColumns = false
        };

        protected FormArticulosCaratula(string interno, EstadoNCM estado, string titulo)
        {
            this.interno = interno;
            this.estado = estado;
            Text = titulo + " - " + interno;
            ClientSize = new Size(900, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            foreach (var columna in new[] { "LineaNro|Línea", "ArticuloNro|Artículo", "Descripcion|Descripción", "Cantidad|Cantidad", "Total|Total", "NCMActual|Posición", "Sufijos|Sufijos", "PaisOrigen|País" })
            {
                grillaArticulos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columna.Split('|')[0], HeaderText = columna.Split('|')[1] });
            }
            grillaArticulos.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) AbrirSeleccionado(); };
            grillaArticulos.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; AbrirSeleccionado(); } };
            Controls.Add(grillaArticulos);
            Load += (s, e) => Cargar();
        }

        private void AbrirSeleccionado()
        {
            if (grillaArticulos.CurrentRow?.DataBoundItem is ArticuloLN articulo)
            {
                AbrirArticulo(articulo);
                Cargar();
            }
        }

        protected abstract void AbrirArticulo(ArticuloLN articulo);

        private void Cargar()
        {
            grillaArticulos.DataSource = AccesoDatos.BuscarCaratulaLN(interno).Articulos.Where(a => a.EstadoNCM == estado).ToList();
        }
    }

    public class FormCaratulaOK : FormArticulosCaratula
    {
        private FormCaratulaOK(string interno) : base(interno, EstadoNCM.OK, "Artículos OK")
        {
        }

        protected override void AbrirArticulo(ArticuloLN articulo)
        {
            using (var form = new FormArticuloBase(articulo))
            {
                form.ShowDialog(this);
            }
        }

        public static void Mostrar(string interno)
        {
            using (var form = new FormCaratulaOK(interno))
            {
                form.ShowDialog();
            }
        }
    }

    /// <summary>
    /// Los artículos con errores se corrigen en FormArticulo; el que queda bien sale de la lista.
    /// </summary>
    public class FormCaratulaErrores : FormArticulosCaratula
    {
        private FormCaratulaErrores(string interno) : base(interno, EstadoNCM.Error, "Artículos con errores")
        {
        }

        protected override void AbrirArticulo(ArticuloLN articulo)
        {
            FormArticulo.Mostrar(articulo);
        }

        public static void Mostrar(string interno)
        {
            using (var form = new FormCaratulaErrores(interno))
            {
                form.ShowDialog();
            }
        }
    }
}
