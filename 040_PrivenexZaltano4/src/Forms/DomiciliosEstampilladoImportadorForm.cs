using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Domicilios de estampillado de un importador; devuelve la lista resultante.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class DomiciliosEstampilladoImportadorForm : Form
    {
        public static IEnumerable<string> Mostrar(string nombreImportador, List<string> domicilios) => throw new NotImplementedException();
    }
}
