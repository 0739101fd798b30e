/*
 * Importer calculation template keyed by importer CUIT and customer number. It holds a list of
 * concepts with their ranges, plus creation and change audit fields.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class PlantillaCalculoImportador
    {
        public string Id { get; set; }
        public string CuitImportador { get; set; }
        public int NroClientePrivenex { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Conceptos starts null, and nothing in this class fills it.
        /// </summary>
        public List<ConceptoPlantillaCalculoImportador> Conceptos { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
