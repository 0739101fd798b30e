using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de una jurisdicción de ingresos brutos de un importador.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class JurisdiccionIngresosBrutosForm : Form
    {
        public static (DialogResult, string codigo, decimal porcentaje, bool exento) MostrarCrear(IEnumerable<string> codigosExistentes) => throw new NotImplementedException();

        public static (DialogResult, string codigo, decimal porcentaje, bool exento) MostrarModificar(JurisdiccionIngresosBrutosImportador jurisdiccion, IEnumerable<string> codigosExistentes) => throw new NotImplementedException();
    }
}
