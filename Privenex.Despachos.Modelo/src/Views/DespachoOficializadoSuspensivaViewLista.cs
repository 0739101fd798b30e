/*
 * Row type for suspensive-destination listings, with DisplayName captions on every property and no
 * behavior.
 */
using System;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoOficializadoSuspensivaViewLista
    {
        [DisplayName("Nro. Despacho")]
        public string NroDespacho { get; set; }
        [DisplayName("Fecha Oficializacion")]
        public DateTime? FechaOficializacion { get; set; }
        /// <summary>
        /// The two plazo properties are int? day counts. Nothing here adds them to
        /// FechaOficializacion, so FechaVencimiento and FechaVencimientoProrroga are stored values
        /// that are not checked against the counts.
        /// </summary>
        [DisplayName("Plazo")]
        public int? CantidadDiasAutorizadosDestinacionSuspensiva { get; set; }
        [DisplayName("Fecha Vencimiento")]
        public DateTime? FechaVencimiento { get; set; }
        [DisplayName("Fecha Vencimiento con Prorroga")]
        public DateTime? FechaVencimientoProrroga { get; set; }
        [DisplayName("Plazo Prorroga")]
        public int? CantidadDiasProrrogaDestinacionSuspensiva { get; set; }
        [DisplayName("Motivo Suspensiva")]
        public string MotivoSuspensiva { get; set; }
        [DisplayName("Nro. referencia interna")]
        public string NroReferenciaInterna { get; set; }
    }
}
