using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Aviso de que la aplicación se actualiza desde la tienda de aplicaciones.
    /// </summary>
    public class frmUtilidadesActualizacionTienda : Form
    {
        public frmUtilidadesActualizacionTienda()
        {
            this.Text = "Actualización";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(380, 120);

            Label lblMensaje = new Label() { Text = "Hay una nueva versión disponible en la tienda de aplicaciones.", Bounds = new Rectangle(20, 30, 340, 40), TextAlign = ContentAlignment.MiddleCenter };
            this.Controls.Add(lblMensaje);
        }
    }
}
