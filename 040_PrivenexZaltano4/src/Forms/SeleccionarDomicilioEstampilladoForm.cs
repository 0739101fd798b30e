using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Elección de un domicilio de estampillado del importador.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class SeleccionarDomicilioEstampilladoForm : Form
    {
        public static (DialogResult, string domicilio) Mostrar(string cuitImportador) => throw new NotImplementedException();
    }
}
