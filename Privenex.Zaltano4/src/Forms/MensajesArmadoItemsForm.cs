using Privenex.Zaltano4.Entidades;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Mensajes del armado de items de una carpeta. Mientras se arma, vuelve a consultar cada 5 segundos; con los items
    /// armados se habilita "Ver resultado", que cierra con OK.
    /// </summary>
    public class MensajesArmadoItemsForm : BaseForm
    {
        private readonly string interno;
        private readonly Label lblEstado = new Label { Dock = DockStyle.Top, Height = 30, Padding = new Padding(8) };
        private readonly DataGridView grilla = Dialogos.Grilla(typeof(MensajeArmadoItems), false, "Fecha", "EsError:Error", "Mensaje", "Ncm:Posición", "Sufijos",
            "CodigoUnidadEstadistica:Unidad est.", "CantidadEstadistica:Cantidad est.", "KgNeto:Kg neto", "Orden");
        private readonly Timer timer = new Timer { Interval = 5000 };
        private readonly Button btnVerResultado;

        private MensajesArmadoItemsForm(string interno)
        {
            this.interno = interno;
            Text = "Armado de items de la carpeta " + interno;
            ClientSize = new Size(900, 420);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(grilla);
            Controls.Add(lblEstado);
            var botones = Dialogos.PanelBotones(this);
            botones.Boton("Cerrar", Close);
            btnVerResultado = botones.Boton("Ver resultado", () => DialogResult = DialogResult.OK);
            btnVerResultado.Enabled = false;
            timer.Tick += async (s, e) => { timer.Stop(); await Actualizar(); };
        }

        private async Task Actualizar()
        {
            await Util.Try(async () =>
            {
                var estado = (await Program.GetMongoDA().GetEstadoCaratula(interno)).Estado;
                grilla.DataSource = (await Program.GetMongoDA().SelectMensajesArmadoItems(interno)).OrderBy(m => m.Fecha).ThenBy(m => m.Orden).ToList();
                lblEstado.Text = estado == EstadoCaratula.ArmandoItems ? "Armando items..."
                    : estado == EstadoCaratula.EditandoItems ? "El armado de items terminó con errores" : "Items armados";
                btnVerResultado.Enabled = estado == EstadoCaratula.Armado || estado == EstadoCaratula.Presupuestada || estado == EstadoCaratula.Imprimiendo;
                timer.Enabled = estado == EstadoCaratula.ArmandoItems && !IsDisposed;
            }, "Error al consultar el armado de items");
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            await Actualizar();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Dispose();
            base.OnFormClosed(e);
        }

        public static DialogResult Mostrar(string interno)
        {
            using (var form = new MensajesArmadoItemsForm(interno))
                return form.ShowDialog();
        }
    }
}
