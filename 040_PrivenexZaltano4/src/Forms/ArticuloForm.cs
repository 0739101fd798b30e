using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de un artículo del catálogo.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class ArticuloForm : Form
    {
        public static (DialogResult, ArticuloCatalogo) MostrarCrear(string catalogo) => throw new NotImplementedException();

        public static (DialogResult, ArticuloCatalogo) MostrarModificar(string codigoCatalogo, string codigoArticulo) => throw new NotImplementedException();
    }
}
