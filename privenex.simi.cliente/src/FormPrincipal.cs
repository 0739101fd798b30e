using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using privenex.simi.DAL;
using privenex.simi.cliente.DA;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Pantalla principal: los despachos SIMI oficializados en el rango de fechas, con el estado de su
    /// operacion; desde aqui se cargan los datos SYDELIA, se envia el PDF a AFIP y se saca el reporte
    /// Excel. La grilla se refresca cada SegundosRefrescoGrillaPrincipal segundos.
    /// </summary>
    public class FormPrincipal : Form
    {
        private DateTimePicker dateDesde;
        private DateTimePicker dateHasta;
        private TextBox txtDespacho;
        private TextBox txtImportador;
        private TextBox txtCarpeta;
        private Button btnBuscar;
        private Button btnCargarDatos;
        private Button btnEnviarAfip;
        private Button btnReporteExcel;
        private DataGridView gridDespachos;
        private Label lblEstado;
        private Timer timerRefresco;
        private bool buscando;

        public FormPrincipal()
        {
            InitializeComponent();
            this.Text = Program.NombrePrograma;
            dateHasta.Value = DateTime.Today;
            dateDesde.Value = DateTime.Today.AddMonths(-1);
            var config = new AppConfig();
            timerRefresco.Interval = Math.Max(1, config.SegundosRefrescoGrillaPrincipal) * 1000;
        }

        private async void FormPrincipal_Load(object sender, EventArgs e)
        {
            await BuscarDespachos();
            timerRefresco.Start();
            await BuscarActualizacion();
        }

        /// <summary>
        /// Consulta los despachos en otro hilo y los pone en la grilla, manteniendo el despacho elegido.
        /// </summary>
        private async Task BuscarDespachos()
        {
            if (buscando) return;
            buscando = true;
            DateTime desde = dateDesde.Value.Date, hasta = dateHasta.Value.Date.AddDays(1).AddTicks(-1);
            string despacho = txtDespacho.Text.Trim(), importador = txtImportador.Text.Trim(), carpeta = txtCarpeta.Text.Trim();
            try
            {
                DataTable despachos = await Task.Run(() => AccesoDatos.SelectDespachos(desde, hasta, despacho, importador, carpeta, null, null));
                string seleccionado = DespachoSeleccionado();
                gridDespachos.DataSource = despachos;
                foreach (DataGridViewRow fila in gridDespachos.Rows)
                {
                    fila.Selected = Convert.ToString(fila.Cells["DESPACHO"].Value) == seleccionado;
                }
                lblEstado.ForeColor = SystemColors.ControlText;
                lblEstado.Text = despachos.Rows.Count + " despachos - actualizado " + DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.Logger.Error("Error al buscar los despachos", ex);
                lblEstado.ForeColor = Color.Red;
                lblEstado.Text = "Error al buscar los despachos: " + ex.Message;
            }
            finally
            {
                buscando = false;
            }
        }

        /// <summary>
        /// Avisa cuando el archivo de actualizacion anuncia una version mas nueva que la instalada.
        /// </summary>
        private async Task BuscarActualizacion()
        {
            if (String.IsNullOrWhiteSpace(new AppConfig().UrlXmlActualizacion)) return;
            try
            {
                var ultima = await Actualizador.ObtenerUltimaVersion();
                if (ultima.Item1 > GetType().Assembly.GetName().Version)
                {
                    MessageBox.Show("Hay una nueva versión del programa (" + ultima.Item1 + "). Descárguela de " + ultima.Item2, Program.NombrePrograma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.Logger.Error("Error al buscar actualizaciones", ex);
            }
        }

        private string DespachoSeleccionado()
        {
            var fila = gridDespachos.CurrentRow;
            return fila == null ? null : Convert.ToString(fila.Cells["DESPACHO"].Value);
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            await BuscarDespachos();
        }

        private async void timerRefresco_Tick(object sender, EventArgs e)
        {
            // No se refresca mientras hay otra ventana del programa abierta encima.
            if (ContainsFocus)
            {
                await BuscarDespachos();
            }
        }

        private async void btnCargarDatos_Click(object sender, EventArgs e)
        {
            string despacho = DespachoSeleccionado();
            if (despacho == null) return;
            using (var form = new FormCargaDatos(despacho))
            {
                form.ShowDialog(this);
            }
            await BuscarDespachos();
        }

        /// <summary>
        /// Envia a AFIP el PDF que se genero localmente para el despacho.
        /// </summary>
        private async void btnEnviarAfip_Click(object sender, EventArgs e)
        {
            string despacho = DespachoSeleccionado();
            if (despacho == null) return;
            var operacion = AccesoDatosAplicacion.SeleccionarOperacion(despacho);
            if (operacion == null || String.IsNullOrEmpty(operacion.PathPdf) || !System.IO.File.Exists(operacion.PathPdf))
            {
                MessageBox.Show("Primero debe generar el PDF del despacho " + despacho, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (var form = new FormEnviarPdfAfip(operacion.PathPdf))
            {
                form.ShowDialog(this);
            }
            await BuscarDespachos();
        }

        private void btnReporteExcel_Click(object sender, EventArgs e)
        {
            using (var form = new FormReporteExcel(dateDesde.Value, dateHasta.Value))
            {
                form.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.dateDesde = new DateTimePicker();
            this.dateHasta = new DateTimePicker();
            this.txtDespacho = new TextBox();
            this.txtImportador = new TextBox();
            this.txtCarpeta = new TextBox();
            this.btnBuscar = new Button();
            this.btnCargarDatos = new Button();
            this.btnEnviarAfip = new Button();
            this.btnReporteExcel = new Button();
            this.gridDespachos = new DataGridView();
            this.lblEstado = new Label();
            this.timerRefresco = new Timer();
            this.SuspendLayout();
            var filtros = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(6, 6, 6, 0) };
            filtros.Controls.Add(new Label { Text = "Oficializados desde", AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            this.dateDesde.Format = DateTimePickerFormat.Short;
            this.dateDesde.Width = 100;
            filtros.Controls.Add(this.dateDesde);
            filtros.Controls.Add(new Label { Text = "hasta", AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            this.dateHasta.Format = DateTimePickerFormat.Short;
            this.dateHasta.Width = 100;
            filtros.Controls.Add(this.dateHasta);
            filtros.Controls.Add(new Label { Text = "Despacho", AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            this.txtDespacho.Name = "txtDespacho";
            this.txtDespacho.Width = 130;
            filtros.Controls.Add(this.txtDespacho);
            filtros.Controls.Add(new Label { Text = "Importador", AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            this.txtImportador.Name = "txtImportador";
            this.txtImportador.Width = 130;
            filtros.Controls.Add(this.txtImportador);
            filtros.Controls.Add(new Label { Text = "Carpeta", AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            this.txtCarpeta.Name = "txtCarpeta";
            this.txtCarpeta.Width = 80;
            filtros.Controls.Add(this.txtCarpeta);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            filtros.Controls.Add(this.btnBuscar);
            var botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6, 3, 6, 0) };
            this.btnCargarDatos.Name = "btnCargarDatos";
            this.btnCargarDatos.Text = "Cargar datos";
            this.btnCargarDatos.Width = 120;
            this.btnCargarDatos.Click += new EventHandler(this.btnCargarDatos_Click);
            this.btnEnviarAfip.Name = "btnEnviarAfip";
            this.btnEnviarAfip.Text = "Enviar PDF a Afip";
            this.btnEnviarAfip.Width = 120;
            this.btnEnviarAfip.Click += new EventHandler(this.btnEnviarAfip_Click);
            this.btnReporteExcel.Name = "btnReporteExcel";
            this.btnReporteExcel.Text = "Reporte Excel";
            this.btnReporteExcel.Width = 120;
            this.btnReporteExcel.Click += new EventHandler(this.btnReporteExcel_Click);
            this.lblEstado.AutoSize = true;
            this.lblEstado.Margin = new Padding(12, 8, 3, 0);
            botones.Controls.Add(this.btnCargarDatos);
            botones.Controls.Add(this.btnEnviarAfip);
            botones.Controls.Add(this.btnReporteExcel);
            botones.Controls.Add(this.lblEstado);
            this.gridDespachos.Dock = DockStyle.Fill;
            this.gridDespachos.Name = "gridDespachos";
            this.gridDespachos.ReadOnly = true;
            this.gridDespachos.AllowUserToAddRows = false;
            this.gridDespachos.AllowUserToDeleteRows = false;
            this.gridDespachos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridDespachos.MultiSelect = false;
            this.gridDespachos.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnCargarDatos_Click(s, e); };
            this.timerRefresco.Tick += new EventHandler(this.timerRefresco_Tick);
            this.ClientSize = new Size(1000, 560);
            this.Controls.Add(this.gridDespachos);
            this.Controls.Add(filtros);
            this.Controls.Add(botones);
            this.Name = "FormPrincipal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FormPrincipal_Load);
            this.ResumeLayout(false);
        }
    }
}
