using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Ventana principal: aloja PantallaPrincipalCaratulaControl y ListadoSubitemsControl.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
        }

        public string Titulo { get; set; }
    }
}
