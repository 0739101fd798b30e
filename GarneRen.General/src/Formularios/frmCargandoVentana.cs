using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Ventana de progreso: muestra el mensaje y el progreso de SesionUtils.Instancia.ParametrosCargandoVentana,
    /// y con Cancelar llama a su FuncionCancelar.
    /// </summary>
    public class frmCargandoVentana : Form
    {
        private readonly Label lblMensaje = new Label();
        private readonly Label lblDescripcion = new Label();
        private readonly ProgressBar barraProgreso = new ProgressBar();
        private readonly Timer timerProgreso = new Timer();

        public frmCargandoVentana(string Mensaje)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.Size = new Size(618, 320);

            lblMensaje.Text = Mensaje;
            lblMensaje.Bounds = new Rectangle(20, 40, 578, 60);
            lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            lblMensaje.Font = new Font(FontFamily.GenericSansSerif, 12F);

            lblDescripcion.Bounds = new Rectangle(20, 110, 578, 30);
            lblDescripcion.TextAlign = ContentAlignment.MiddleCenter;

            barraProgreso.Bounds = new Rectangle(60, 150, 498, 24);

            Button btnCancelar = new Button() { Text = "Cancelar", Bounds = new Rectangle(259, 220, 100, 32) };
            btnCancelar.Click += (s, e) =>
            {
                SesionUtils.Instancia.ParametrosCargandoVentana?.FuncionCancelar?.Invoke();
                timerProgreso.Enabled = false;
                this.Close();
            };

            this.Controls.AddRange(new Control[] { lblMensaje, lblDescripcion, barraProgreso, btnCancelar });

            timerProgreso.Interval = 300;
            timerProgreso.Tick += (s, e) => ActualizarProgreso();
            timerProgreso.Enabled = true;
            SesionUtils.Instancia.frmCargandoVentana = this;
        }

        public void ActualizarProgreso()
        {
            var Parametros = SesionUtils.Instancia.ParametrosCargandoVentana;

            if (Parametros != null)
            {
                barraProgreso.Value = Math.Max(0, Math.Min(100, Parametros.Progreso ?? 0));
                lblDescripcion.Text = Parametros.DescripcionProgreso;
            }
        }
    }
}
