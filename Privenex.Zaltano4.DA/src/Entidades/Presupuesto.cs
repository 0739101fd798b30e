/*
 * Budget for one Carpeta of a company and customer. It holds references and concept lines, an
 * amount on account, two dollar exchange rates, and audit fields.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class Presupuesto
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string Nombre { get; set; }
        public string NombreDespachante { get; set; }
        public string Email { get; set; }
        public string Comentarios { get; set; }
        public decimal ACuenta { get; set; }
        public decimal TipoCambioDolarA { get; set; }
        public decimal TipoCambioDolarB { get; set; }
        public List<ReferenciaPresupuesto> Referencias { get; set; }
        /// <summary>
        /// Each ConceptoPresupuesto computes its own Total. This class sums nothing, and both lists
        /// start null.
        /// </summary>
        public List<ConceptoPresupuesto> Conceptos { get; set; }

        /// <summary>
        /// PlantillaCalculoId and VersionLiquidacion are optional, and null means none is set.
        /// </summary>
        public string PlantillaCalculoId { get; set; }
        public int? VersionLiquidacion { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
