using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de una información complementaria de la carátula.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class InformacionComplementariaCaratulaForm : Form
    {
        public static (DialogResult, string codigo, string valor) MostrarCrear(IEnumerable<InformacionComplementariaCaratula> existentes) => throw new NotImplementedException();

        public static (DialogResult, string codigo, string valor) MostrarModificar(string codigo, string valor) => throw new NotImplementedException();
    }
}
