using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Privenex.LibreriaProcesoEvritra;
using Privenex.ProcesoEvritra;
using Privenex.Util.Log;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Pantalla principal: la grilla de carátulas y los botones de las operaciones, que se informan con los eventos
    /// EventoBoton*. Doble clic o Enter sobre una carátula la abren. Está aquí y no en Privenex.ControlesPersonalisados.dll
    /// porque muestra carátulas de Privenex.LibreriaProcesoEvritra, que a su vez usa esa biblioteca.
    /// </summary>
    public class PantallaPrincipal : UserControl
    {
        private readonly DataGridView grillaCaratulas = new DataGridView();
        private readonly FlowLayoutPanel panelBotones = new FlowLayoutPanel();
        private readonly Button botonErroresXml;
        private List<CaratulaLN> caratulas;

        public event EventHandler EventoBotonCrearOperacionDesdeArchivo;
        public event EventHandler EventoBotonCrearOperacionWebService;
        public event EventHandler EventoBotonImportarCaratulaDesdeArchivo;
        public event EventHandler EventoBotonErroresXml;
        public event EventHandler EventoBotonReporteExcel;
        public event EventHandler EventoBotonConfiguracion;
        public event DataGridViewCellEventHandler EventoDobleClickGrillaCaratulas;
        public event DataGridViewCellEventHandler EventoEnterGrillaCaratulas;

        public PantallaPrincipal()
        {
            panelBotones.Dock = DockStyle.Top;
            panelBotones.AutoSize = true;
            Boton("botonCrearOperacionDesdeArchivo", "Crear operación desde archivo", () => EventoBotonCrearOperacionDesdeArchivo);
            Boton("botonCrearOperacionWebService", "Crear operación desde web service", () => EventoBotonCrearOperacionWebService);
            Boton("botonImportarCaratulaDesdeArchivo", "Importar carátula", () => EventoBotonImportarCaratulaDesdeArchivo);
            botonErroresXml = Boton("botonErroresXml", "Errores XML", () => EventoBotonErroresXml);
            Boton("botonReporteExcel", "Reporte Excel", () => EventoBotonReporteExcel);
            Boton("botonConfiguracion", "Configuración", () => EventoBotonConfiguracion);

            grillaCaratulas.Name = "grillaCaratulas";
            grillaCaratulas.Dock = DockStyle.Fill;
            grillaCaratulas.ReadOnly = true;
            grillaCaratulas.AllowUserToAddRows = false;
            grillaCaratulas.AllowUserToDeleteRows = false;
            grillaCaratulas.RowHeadersVisible = false;
            grillaCaratulas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grillaCaratulas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grillaCaratulas.AutoGenerateColumns = false;
            grillaCaratulas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "InternoNro", HeaderText = "Interno" });
            grillaCaratulas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NroOficializacion", HeaderText = "Oficialización" });
            grillaCaratulas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NroCatalogo", HeaderText = "Catálogo" });
            grillaCaratulas.CellDoubleClick += (s, e) => EventoDobleClickGrillaCaratulas?.Invoke(this, e);
            grillaCaratulas.KeyDown += GrillaCaratulas_KeyDown;

            Controls.Add(grillaCaratulas);
            Controls.Add(panelBotones);
        }

        private Button Boton(string nombre, string texto, Func<EventHandler> evento)
        {
            var boton = new Button { Name = nombre, Text = texto, AutoSize = true };
            boton.Click += (s, e) => evento()?.Invoke(this, e);
            panelBotones.Controls.Add(boton);
            return boton;
        }

        private void GrillaCaratulas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && grillaCaratulas.CurrentCell != null)
            {
                e.Handled = true;
                EventoEnterGrillaCaratulas?.Invoke(this, new DataGridViewCellEventArgs(grillaCaratulas.CurrentCell.ColumnIndex, grillaCaratulas.CurrentCell.RowIndex));
            }
        }

        /// <summary>
        /// El botón de errores XML queda resaltado cuando el web service tiene archivos con error.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                botonErroresXml.BackColor = await WebServices.HayErroresXml() ? Color.LightSalmon : SystemColors.Control;
            }
            catch (Exception ex)
            {
                Logger.Warning("No se pudo consultar si hay errores XML", ex);
            }
        }

        /// <summary>
        /// Las filas de la grilla están en el orden de la lista.
        /// </summary>
        public List<CaratulaLN> DataSourceGrillaCaratulas
        {
            get => caratulas;
            set
            {
                caratulas = value;
                grillaCaratulas.DataSource = value;
            }
        }
    }
}
