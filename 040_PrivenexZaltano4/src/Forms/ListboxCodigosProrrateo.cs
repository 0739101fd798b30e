using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Edición de los códigos de prorrateo de la carátula; devuelve la lista resultante.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class ListboxCodigosProrrateo : Form
    {
        public static List<CodigoProrrateo> Mostrar(List<CodigoProrrateo> codigos) => throw new NotImplementedException();
    }
}
