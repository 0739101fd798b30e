using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Selector de plantilla de carátula (referencias y tareas que se cargan en la carpeta).
    /// </summary>
    public class ListadoPlantillasCaratulaForm : ListboxLista<PlantillaCaratula>
    {
        private ListadoPlantillasCaratulaForm()
            : base("Plantillas de carátula", async () => (IEnumerable<PlantillaCaratula>)await Program.GetMongoDA().SelectPlantillasCaratula(), "Nombre")
        {
        }

        public static (DialogResult, PlantillaCaratula) Mostrar() => Mostrar(new ListadoPlantillasCaratulaForm());
    }
}
