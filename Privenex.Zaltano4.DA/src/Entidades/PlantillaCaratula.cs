/*
 * Template per customer and company that bundles a list of ReferenciaCaratula and a list of
 * TareaPlantilla. Both lists start null.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class PlantillaCaratula
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Nombre { get; set; }
        public List<ReferenciaCaratula> Referencias { get; set; }
        public List<TareaPlantilla> Tareas { get; set; }
    }
}
