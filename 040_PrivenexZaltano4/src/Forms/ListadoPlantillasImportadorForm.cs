using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Plantillas de cálculo de un importador; devuelve la lista resultante.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class ListadoPlantillasImportadorForm : Form
    {
        public static IEnumerable<PlantillaCalculoImportador> Mostrar(string nombreImportador, List<PlantillaCalculoImportador> plantillas) => throw new NotImplementedException();
    }
}
