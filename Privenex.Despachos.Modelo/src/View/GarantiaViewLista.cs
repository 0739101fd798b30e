/*
 * Holds one flat row of a guarantee listing. The System.ComponentModel DisplayName attributes give
 * each column its label; a property without one, such as Nro, keeps its own name as its label.
 */
using System;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.View
{
    public class GarantiaViewLista
    {
        [DisplayName("Nro. Referencia")]
        public string NroReferencia { get; set; }
        [DisplayName("Identificador Propio")]
        public string IdentificadorPropio { get; set; }
        /// <summary>
        /// Labelled as the dispatch number although its name is liquidacionUnoNro, so code must
        /// match this column by the property name, not by its label.
        /// </summary>
        [DisplayName("Nro. Despacho")]
        public string liquidacionUnoNro { get; set; }
        public string Nro { get; set; }
        /// <summary>
        /// The dates are nullable, so a guarantee missing one of them shows an empty cell instead
        /// of DateTime.MinValue.
        /// </summary>
        [DisplayName("Fecha Oficializacion")]
        public DateTime? FechaOficializacion { get; set; }
        [DisplayName("Aduana")]
        public string Aduana { get; set; }
        [DisplayName("CUIT Despachante")]
        public string CuitDespachante { get; set; }

        [DisplayName("Nombre Despachante")]
        public string DescripcionDespachante { get; set; }
        [DisplayName("CUIT Importador/Exportador")]
        public string CuitImportadorExportador { get; set; }
        [DisplayName("Nombre Importador/Exportador")]
        public string DescripcionImportadorExportador { get; set; }

        [DisplayName("Fecha Creacion")]
        public DateTime? FechaCreacion { get; set; }
        [DisplayName("Tipo")]
        public string Tipo { get; set; }
        [DisplayName("Descripcion Tipo")]
        public string DescripcionTipo { get; set; }
        [DisplayName("Estado")]
        public string Estado { get; set; }

        [DisplayName("Fecha Estado")]
        public DateTime? FechaEstado { get; set; }
        [DisplayName("Descripcion")]
        public string Descripcion { get; set; }
        /// <summary>
        /// Each code field such as Tipo, motivo or clase has a matching description field that
        /// holds its text, and the two are set independently.
        /// </summary>
        [DisplayName("Motivo")]
        public string motivo { get; set; }
        [DisplayName("Descripcion Motivo")]
        public string descMotivo { get; set; }
        [DisplayName("Clase")]
        public string clase { get; set; }
        [DisplayName("Descripcion Clase")]
        public string descClase { get; set; }
        /// <summary>
        /// monto and liquidacionUnoimporte are strings, so they are shown as received and cannot be
        /// summed or sorted numerically without parsing first.
        /// </summary>
        [DisplayName("Monto")]
        public string monto { get; set; }
        [DisplayName("Garante")]
        public string garante { get; set; }
        [DisplayName("Doc. Ref. Uno.")]
        public string docRefUno { get; set; }
        [DisplayName("Liq. Uno Importe")]
        public string liquidacionUnoimporte { get; set; }
        [DisplayName("Numero de Poliza")]
        public string npoliza { get; set; }
        [DisplayName("Bloqueo")]
        public string bloqueo { get; set; }
        

    }
}
