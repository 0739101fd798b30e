namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Diseñador de ListadoSubitemsControl (falta en el proyecto). Declaración mínima; los controles y su conexión con los
    /// manejadores los escribe el issue 13.
    /// </summary>
    public partial class ListadoSubitemsControl
    {
        private void InitializeComponent()
        {
        }
    }
}
