using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Pantalla de una carátula: su título y los botones de sus acciones, que se informan con los eventos EventoBoton*.
    /// Texto y Habilitar* se pueden llamar desde cualquier hilo.
    /// </summary>
    public class PantallaCaratula : UserControl
    {
        private readonly Label lblTitulo = new Label();
        private readonly FlowLayoutPanel panelBotones = new FlowLayoutPanel();
        private readonly Button botonArticulosOK, botonArticulosConErrores, botonEnviarAZaltano, botonExportarXml, botonExportarXmlManualmente;

        public event EventHandler EventoBotonAnterior;
        public event EventHandler EventoBotonArticulosOK;
        public event EventHandler EventoBotonArticulosConErrores;
        public event EventHandler EventoBotonEnviarAZaltano;
        public event EventHandler EventoBotonExportarXml;
        public event EventHandler EventoBotonExportarXml2;
        public event EventHandler EventoBotonCargarNroOficializacion;
        public event EventHandler EventoBotonExportarXmlManualmente;
        public event EventHandler EventoBotonExportarCaratula;

        public PantallaCaratula()
        {
            lblTitulo.Dock = DockStyle.Top;
            lblTitulo.Height = 40;
            lblTitulo.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            panelBotones.Dock = DockStyle.Fill;
            panelBotones.FlowDirection = FlowDirection.TopDown;
            panelBotones.Padding = new Padding(20);

            Boton("botonAnterior", "< Anterior", () => EventoBotonAnterior);
            botonArticulosOK = Boton("botonArticulosOK", "Artículos OK", () => EventoBotonArticulosOK);
            botonArticulosConErrores = Boton("botonArticulosConErrores", "Artículos con errores", () => EventoBotonArticulosConErrores);
            botonEnviarAZaltano = Boton("botonEnviarAZaltano", "Enviar a Zaltano", () => EventoBotonEnviarAZaltano);
            Boton("botonCargarNroOficializacion", "Cargar nro. de oficialización", () => EventoBotonCargarNroOficializacion);
            botonExportarXml = Boton("botonExportarXml", "Exportar CUSRES2", () => EventoBotonExportarXml);
            Boton("botonExportarXml2", "Exportar CUSRES3", () => EventoBotonExportarXml2);
            botonExportarXmlManualmente = Boton("botonExportarXmlManualmente", "Generar CUSRES manualmente", () => EventoBotonExportarXmlManualmente);
            Boton("botonExportarCaratula", "Exportar carátula", () => EventoBotonExportarCaratula);

            Controls.Add(panelBotones);
            Controls.Add(lblTitulo);
        }

        private Button Boton(string nombre, string texto, Func<EventHandler> evento)
        {
            var boton = new Button { Name = nombre, Text = texto, Size = new Size(220, 28) };
            boton.Click += (s, e) => evento()?.Invoke(this, e);
            panelBotones.Controls.Add(boton);
            return boton;
        }

        /// <summary>
        /// Fuera del hilo de la interfaz la acción se hace en ese hilo (por la ventana que contiene la pantalla si la
        /// pantalla todavía no se creó) y la llamada espera a que termine.
        /// </summary>
        private void EnHiloInterfaz(Action accion)
        {
            Control control = IsHandleCreated ? this : FindForm();
            if (control != null && control.InvokeRequired)
                control.Invoke(accion);
            else
                accion();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Texto
        {
            get => lblTitulo.Text;
            set => EnHiloInterfaz(() => lblTitulo.Text = value);
        }

        /// <summary>
        /// Interno de la carátula que se muestra.
        /// </summary>
        public string nroInterno { get; set; }

        public void HabilitarBotonArticulosOK(bool habilitar) => EnHiloInterfaz(() => botonArticulosOK.Enabled = habilitar);
        public void HabilitarBotonArticulosConErrores(bool habilitar) => EnHiloInterfaz(() => botonArticulosConErrores.Enabled = habilitar);
        public void HabilitarBotonEnviarAZaltano(bool habilitar) => EnHiloInterfaz(() => botonEnviarAZaltano.Enabled = habilitar);
        public void HabilitarBotonExportarXml(bool habilitar) => EnHiloInterfaz(() => botonExportarXml.Enabled = habilitar);
        public void HabilitarBotonExportarCUSRESManualmente(bool habilitar) => EnHiloInterfaz(() => botonExportarXmlManualmente.Enabled = habilitar);
    }
}
