using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Internos con devoluciones pendientes; doble click abre el interno en la pantalla principal.
    /// </summary>
    public class FormDevolucionesQueFaltan : Form
    {
        public FormDevolucionesQueFaltan(FormInternos formInternos, List<CaratulaSelderix> caratulas)
        {
            var grilla = ControlesComunes.Grilla();
            grilla.DataSource = caratulas.Select(c => new { c.Interno, c.ReferenciaSelderix, Estado = c.MensajeEstado, c.FechaRecepcionDeSelderix }).ToList();
            grilla.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                    formInternos.SeleccionarCaratula(caratulas[e.RowIndex].Interno);
            };
            Controls.Add(grilla);
            Text = "Devoluciones que faltan";
            Size = new System.Drawing.Size(600, 400);
        }
    }
}
