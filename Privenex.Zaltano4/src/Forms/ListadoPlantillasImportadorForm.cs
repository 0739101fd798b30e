using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Plantillas de cálculo de un importador: nombre de cada plantilla, sus conceptos y los rangos de cada concepto;
    /// devuelve la lista resultante.
    /// </summary>
    public class ListadoPlantillasImportadorForm : EditorLista<PlantillaCalculoImportador>
    {
        private ListadoPlantillasImportadorForm(string nombreImportador, List<PlantillaCalculoImportador> plantillas)
            : base("Plantillas de cálculo de " + nombreImportador, Dialogos.Clonar(plantillas), "Nombre")
        {
            Boton("Conceptos", plantilla =>
            {
                var conceptos = new EditorLista<ConceptoPlantillaCalculoImportador>("Conceptos de la plantilla " + plantilla.Nombre, plantilla.Conceptos,
                    "Nombre", "PorcentajeGravado:% gravado", "Moneda", "Base");
                conceptos.Boton("Rangos", concepto => concepto.Rangos = EditorLista<RangoPlantillaCalculoImportador>.Mostrar(
                    new EditorLista<RangoPlantillaCalculoImportador>("Rangos del concepto " + concepto.Nombre, concepto.Rangos, "Minimo:Mínimo", "Maximo:Máximo", "Porcentaje", "MontoMinimo:Monto mínimo")));
                plantilla.Conceptos = EditorLista<ConceptoPlantillaCalculoImportador>.Mostrar(conceptos);
            });
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // El servicio recorre los conceptos de cada plantilla: una plantilla nueva va con la lista vacía.
            foreach (var plantilla in Lista)
                plantilla.Conceptos = plantilla.Conceptos ?? new List<ConceptoPlantillaCalculoImportador>();
        }

        public static IEnumerable<PlantillaCalculoImportador> Mostrar(string nombreImportador, List<PlantillaCalculoImportador> plantillas) =>
            Mostrar(new ListadoPlantillasImportadorForm(nombreImportador, plantillas));
    }
}
