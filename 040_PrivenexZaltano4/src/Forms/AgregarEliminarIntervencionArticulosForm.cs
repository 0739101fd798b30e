using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Datos de la intervención a agregar o quitar de los artículos de un catálogo.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class AgregarEliminarIntervencionArticulosForm : Form
    {
        public static (DialogResult, string, string, string) MostrarAgregar(string catalogo) => throw new NotImplementedException();

        public static (DialogResult, string, string, string) MostrarEliminar(string catalogo) => throw new NotImplementedException();
    }
}
