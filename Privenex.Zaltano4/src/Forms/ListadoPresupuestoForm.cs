using Privenex.Zaltano4.Entidades;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Presupuesto" de PantallaPrincipalCaratulaControl: los presupuestos de la carpeta, con su baja.
    /// </summary>
    public partial class ListadoPresupuestoForm : UserControl
    {
        private string interno;
        private readonly DataGridView gridPresupuestos = new DataGridView { Name = "gridPresupuestos", Dock = DockStyle.Fill, ReadOnly = true, AutoGenerateColumns = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AllowUserToAddRows = false };
        private readonly Button btnEliminar = new Button { Name = "btnEliminar", Text = "Eliminar", AutoSize = true, Dock = DockStyle.Top };

        public ListadoPresupuestoForm()
        {
            foreach (var (campo, titulo) in new[] { (nameof(Presupuesto.Nombre), "Presupuesto"), (nameof(Presupuesto.NombreDespachante), "Despachante"),
                (nameof(Presupuesto.Email), "Email"), (nameof(Presupuesto.ACuenta), "A cuenta"), (nameof(Presupuesto.NombreCreadoPor), "Creado por"), (nameof(Presupuesto.CreadoEl), "Creado el") })
                gridPresupuestos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = campo, HeaderText = titulo, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            Controls.Add(gridPresupuestos);
            Controls.Add(btnEliminar);
            btnEliminar.Click += async (s, e) => await Util.Try(Eliminar, "Error al eliminar el presupuesto");
        }

        public async Task CargarPresupuestos(string interno)
        {
            this.interno = interno;
            await Util.Try(async () =>
                gridPresupuestos.DataSource = (await Program.GetMongoDA().SelectPresupuestosCaratula(interno)).OrderByDescending(p => p.CreadoEl).ToList(),
                "Error al cargar los presupuestos de la carpeta " + interno);
        }

        private async Task Eliminar()
        {
            if (gridPresupuestos.CurrentRow?.DataBoundItem is Presupuesto presupuesto &&
                MessageBox.Show($"¿Está seguro que desea eliminar el presupuesto {presupuesto.Nombre}?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                await Program.GetMongoDA().DeletePresupuesto(presupuesto.Id);
                await CargarPresupuestos(interno);
            }
        }
    }
}
