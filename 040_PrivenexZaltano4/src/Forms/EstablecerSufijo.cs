using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pide el sufijo ("código:descripción") y el valor a establecer en los subitems.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class EstablecerSufijo : Form
    {
        public static (DialogResult, string sufijo, string valor) Mostrar(int cantidadSubitems, bool todos) => throw new NotImplementedException();
    }
}
