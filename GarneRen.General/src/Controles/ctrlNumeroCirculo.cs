/*
 * Shows an integer in white over a circle icon; SetearNumero replaces the displayed label text
 * with the given number.
 */
using System.Windows.Forms;

namespace GarneRen.General.Controles
{
    public partial class ctrlNumeroCirculo : UserControl
    {
        #region Constructores

        public ctrlNumeroCirculo()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos

        public void SetearNumero(int Numero)
        {
            lblNumero.Text = Numero.ToString();
        }

        #endregion
    }
}
