using System.Windows.Forms;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Dialogo con un mensaje y una barra de progreso, mientras se espera una tarea: el de
    /// Privenex.ControlesPersonalisados, con el nombre del programa como titulo.
    /// </summary>
    public class ProgressDialog : Privenex.ControlesPersonalisados.ProgressDialog
    {
        public ProgressDialog(string texto, FormStartPosition posicion) : base(texto, posicion)
        {
            this.Text = Program.NombrePrograma;
        }
    }
}
