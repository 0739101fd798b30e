using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Búsqueda de una posición arancelaria.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class BusquedaNcmForm : Form
    {
        public static (DialogResult, string ncm) Mostrar(TipoNcm[] tipos, string texto) => throw new NotImplementedException();
    }
}
