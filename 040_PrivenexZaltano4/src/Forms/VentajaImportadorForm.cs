using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de una ventaja de un importador.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class VentajaImportadorForm : Form
    {
        public static (DialogResult, VentajaImportador) MostrarCrear() => throw new NotImplementedException();

        public static (DialogResult, VentajaImportador) MostrarModificar(VentajaImportador ventaja) => throw new NotImplementedException();
    }
}
