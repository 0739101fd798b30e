using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Códigos de prorrateo de la carátula (código, descripción y valor a prorratear); devuelve la lista resultante.
    /// </summary>
    public class ListboxCodigosProrrateo : EditorLista<CodigoProrrateo>
    {
        private ListboxCodigosProrrateo(List<CodigoProrrateo> codigos)
            : base("Códigos de prorrateo", Dialogos.Clonar(codigos), "Codigo:Código", "Descripcion:Descripción", "Valor")
        {
        }

        public static List<CodigoProrrateo> Mostrar(List<CodigoProrrateo> codigos) => Mostrar(new ListboxCodigosProrrateo(codigos));
    }
}
