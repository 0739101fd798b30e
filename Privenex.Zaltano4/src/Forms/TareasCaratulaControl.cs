using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Tareas" de PantallaPrincipalCaratulaControl: las tareas de la carpeta en su orden, con alta, baja,
    /// cambio de orden y marca de realizada; las plantillas las carga la pantalla (<see cref="EventoBotonPlantillas"/>).
    /// </summary>
    public partial class TareasCaratulaControl : UserControl
    {
        public event EventHandler EventoBotonPlantillas;

        private string interno;
        private readonly DataGridView gridTareas = new DataGridView { Name = "gridTareas", Dock = DockStyle.Fill, ReadOnly = true, AutoGenerateColumns = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AllowUserToAddRows = false };

        public TareasCaratulaControl()
        {
            foreach (var (campo, titulo) in new[] { (nameof(TareaCaratula.Orden), "Orden"), (nameof(TareaCaratula.Nombre), "Tarea"),
                (nameof(TareaCaratula.Descripcion), "Descripción"), (nameof(TareaCaratula.Estado), "Estado"), (nameof(TareaCaratula.NombreModificadoPor), "Modificada por") })
                gridTareas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = campo, HeaderText = titulo, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            var botones = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            botones.Controls.AddRange(new Control[] { Boton("Agregar", Agregar), Boton("Eliminar", Eliminar), Boton("Realizada / no realizada", CambiarEstado),
                Boton("Subir", () => Mover(true)), Boton("Bajar", () => Mover(false)), Boton("Plantillas", () => { EventoBotonPlantillas?.Invoke(this, EventArgs.Empty); return Task.CompletedTask; }) });
            Controls.Add(gridTareas);
            Controls.Add(botones);
        }

        public async Task CargarTareasCaratula(string interno)
        {
            this.interno = interno;
            await Util.Try(async () =>
                gridTareas.DataSource = (await Program.GetMongoDA().SelectTareasCaratula(interno)).OrderBy(t => t.Orden).ToList(),
                "Error al cargar las tareas de la carpeta " + interno);
        }

        private TareaCaratula Seleccionada => gridTareas.CurrentRow?.DataBoundItem as TareaCaratula;

        private async Task Agregar()
        {
            if (InputBoxRequerido.Mostrar("Nueva tarea", "Nombre de la tarea", out var nombre) == DialogResult.OK)
                await Guardar(new TareaCaratula { Carpeta = interno, Nombre = nombre, Estado = EstadoTareaCaratula.NoRealizada });
        }

        private async Task CambiarEstado()
        {
            var tarea = Seleccionada;
            if (tarea == null) return;
            tarea.Estado = tarea.Estado == EstadoTareaCaratula.Realizada ? EstadoTareaCaratula.NoRealizada : EstadoTareaCaratula.Realizada;
            await Guardar(tarea);
        }

        /// <summary>Crea o modifica la tarea (por Id); el servidor pide el lock de la carpeta.</summary>
        private async Task Guardar(TareaCaratula tarea)
        {
            var da = Program.GetMongoDA();
            if (!await da.ObtenerLock(TipoLock.Carpeta, interno))
            {
                MessageBox.Show($"No se puede modificar la tarea porque otro usuario está modificando la carpeta {interno}", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var (exito, error, _) = await da.InsertTareaCaratula(tarea);
            if (!exito)
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            await CargarTareasCaratula(interno);
        }

        private async Task Eliminar()
        {
            var tarea = Seleccionada;
            if (tarea != null && MessageBox.Show($"¿Está seguro que desea eliminar la tarea {tarea.Nombre}?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                await Program.GetMongoDA().DeleteTareaCaratula(tarea.Id);
                await CargarTareasCaratula(interno);
            }
        }

        private async Task Mover(bool subir)
        {
            var tarea = Seleccionada;
            if (tarea == null) return;
            if (subir)
                await Program.GetMongoDA().SubirOrdenTareaCaratula(tarea.Id);
            else
                await Program.GetMongoDA().BajarOrdenTareaCaratula(tarea.Id);
            await CargarTareasCaratula(interno);
        }

        private static Button Boton(string texto, Func<Task> accion)
        {
            var boton = new Button { Text = texto, AutoSize = true };
            boton.Click += async (s, e) => await Util.Try(accion, "Error en las tareas de la carpeta");
            return boton;
        }
    }
}
