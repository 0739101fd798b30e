using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Ventana de progreso. Los métodos se pueden llamar desde cualquier hilo una vez creada la ventana: fuera del hilo
    /// de la interfaz se encolan con BeginInvoke. Close también se puede llamar antes de que exista la ventana (un trabajo
    /// que termina antes de que ShowDialog llegue a abrirla): se cierra apenas se abre, en vez de descartarse.
    /// </summary>
    public class ProgressDialog : Form
    {
        protected readonly ProgressBar barraProgreso = new ProgressBar();
        protected readonly Label lblTexto = new Label();
        private readonly object bloqueo = new object();
        private bool cerrarAlAbrir;

        public ProgressDialog() : this("Espere...", FormStartPosition.CenterScreen)
        {
        }

        public ProgressDialog(string texto, FormStartPosition posicion)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = posicion;
            ClientSize = new Size(292, 76);

            lblTexto.AutoSize = true;
            lblTexto.Location = new Point(13, 13);
            lblTexto.Text = texto;
            barraProgreso.Location = new Point(12, 41);
            barraProgreso.Size = new Size(268, 23);

            Controls.Add(lblTexto);
            Controls.Add(barraProgreso);
        }

        private void EnHiloInterfaz(Control control, Action accion)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(accion);
            else
                accion();
        }

        public new void Close()
        {
            lock (bloqueo)
            {
                if (!IsHandleCreated)
                {
                    cerrarAlAbrir = true;
                    return;
                }
            }
            EnHiloInterfaz(this, base.Close);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            lock (bloqueo)
            {
                if (cerrarAlAbrir)
                    BeginInvoke(new Action(base.Close));
            }
        }

        public void SetTexto(string texto) => EnHiloInterfaz(lblTexto, () => lblTexto.Text = texto);

        public void SetMaximo(int maximo) => EnHiloInterfaz(barraProgreso, () =>
        {
            barraProgreso.Minimum = 0;
            barraProgreso.Maximum = maximo;
        });

        /// <summary>
        /// El valor debe estar entre 0 y el último máximo indicado.
        /// </summary>
        public void ActualizarProgressBar(int valor) => EnHiloInterfaz(barraProgreso, () => barraProgreso.Value = valor);

        /// <summary>
        /// Marquee para trabajos de duración desconocida; Blocks vuelve a la barra normal.
        /// </summary>
        public void SetIndeterminado(bool esIndeterminado) => EnHiloInterfaz(barraProgreso, () =>
            barraProgreso.Style = esIndeterminado ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks);
    }

    /// <summary>
    /// Ventana de progreso con un botón para cancelar. Sin manejador, el botón cierra la ventana como cancelada; un
    /// manejador de <see cref="EventoClickCancelar"/> puede mantenerla abierta poniendo Cancel en true.
    /// </summary>
    public class ProgressDialogCancelable : ProgressDialog
    {
        private readonly Button btnCancelar = new Button();

        public ProgressDialogCancelable(string texto, FormStartPosition posicion) : base(texto, posicion)
        {
            ClientSize = new Size(292, 110);
            btnCancelar.Location = new Point(12, 75);
            btnCancelar.Size = new Size(268, 25);
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += BtnCancelar_Click;
            Controls.Add(btnCancelar);
        }

        public event EventHandler<CancelEventArgs> EventoClickCancelar;

        public string TextoBoton
        {
            get => btnCancelar.Text;
            set => btnCancelar.Text = value;
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            var args = new CancelEventArgs(false);
            EventoClickCancelar?.Invoke(this, args);
            if (!args.Cancel)
                DialogResult = DialogResult.Cancel;
        }
    }
}
