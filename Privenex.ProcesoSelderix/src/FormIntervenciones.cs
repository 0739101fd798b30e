using System;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Intervenciones cargadas para un interno.
    /// </summary>
    public class FormIntervenciones : UserControl, IPantallaSecundaria
    {
        public event EventHandler EventoVolver;

        private readonly DataGridView grilla = ControlesComunes.Grilla();

        public FormIntervenciones()
        {
            Controls.Add(grilla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, ControlesComunes.Boton("Volver", (s, e) => LlamarEventoVolver())));
        }

        public void CargarIntervenciones(string interno)
        {
            using (var da = new ProcesoSelderixDA())
            {
                grilla.DataSource = da.SeleccionarIntervencionesDeInterno(interno);
            }
        }

        public void LlamarEventoVolver()
        {
            if (EventoVolver != null)
                EventoVolver(this, EventArgs.Empty);
        }
    }
}
