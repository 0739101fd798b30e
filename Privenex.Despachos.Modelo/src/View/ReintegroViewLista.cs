/*
 * Holds one flat row of a refund listing: the dispatch, both parties' CUITs and names, status,
 * amounts and a set of nullable dates. It has no display attributes, so views label its columns
 * with the property names.
 */
using System;

namespace Privenex.Despachos.Modelo.View
{
    public class ReintegroViewLista
    {
        public string NroComprobante { get; set; }
        public string NroDespacho { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string DescripcionDespachante { get; set; }
        public string DescripcionImportadorExportador { get; set; }
        public string PostEmbarque { get; set; }
        public string Aduana { get; set; }
        public string Destino { get; set; }
        public string Estado { get; set; }
        public string FactAutoriz { get; set; }
        public string Razon { get; set; }
        /// <summary>
        /// Monto and ImporteDevolucion are double, so sums can pick up binary rounding; for
        /// example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double Monto { get; set; }
        public string CodigoClaseDevolucion { get; set; }
        public string CodigoDivisa { get; set; }
        public string CodigoMotivoDevolucion { get; set; }
        public string IdentificadorDevolucion { get; set; }
        /// <summary>
        /// Flags such as CumplidaCerrada, DevolucionGenerada and EntregadoCobrado are strings
        /// rather than bools, so they hold whatever text the source supplies.
        /// </summary>
        public string CumplidaCerrada { get; set; }
        /// <summary>
        /// Each date is nullable, so a step that has not happened stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? FechaCumplido { get; set; }
        public DateTime? FechaAutorizacion { get; set; }
        public DateTime? FechaCruceManifiesto { get; set; }
        public DateTime? FechaEstado { get; set; }
        public DateTime? FechaOficializado { get; set; }
        public DateTime? FechaAutorizado { get; set; }
        
        public string DevolucionGenerada { get; set; }
        public string EntregadoCobrado { get; set; }
        public double ImporteDevolucion { get; set; }
        public string Observaciones { get; set; }

    }
}
