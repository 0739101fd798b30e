/*
 * Row type for a state listing. Each property carries a DisplayNameAttribute, so code that reads
 * captions through PropertyDescriptor, such as a data-bound grid, shows the label instead of the
 * property name. There is no behavior: codes and indicators stay strings, and every date is
 * nullable.
 */
using System;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoOficializadoEstadoViewLista
    {
        [DisplayName("Nro. Despacho")]
        public string NroDespacho { get; set; }
        [DisplayName("CUIT Impo/Expo")]
        public string CuitImpoExpo { get; set; }
        [DisplayName("Codigo Estado Declaracion")]
        public string CodigoEstadoDeclaracion { get; set; }
        [DisplayName("Codigo Canal")]
        public string CodigoCanal { get; set; }
        /// <summary>
        /// Every date in this class is DateTime?, so a step that has not happened stays null
        /// instead of DateTime.MinValue.
        /// </summary>
        [DisplayName("Fecha Oficializacion")]
        public DateTime? FechaOficializacion { get; set; }
        [DisplayName("Fecha Presentacion")]
        public DateTime? FechaPresentacion { get; set; }
        [DisplayName("Fecha Autorizacion Retiro")]
        public DateTime? FechaAutorizacionRetiro { get; set; }
        [DisplayName("Fecha Cancelacion")]
        public DateTime? FechaCancelacion { get; set; }
        [DisplayName("Fecha Cumplido")]
        public DateTime? FechaCumplido { get; set; }
        [DisplayName("Fecha Salida")]
        public DateTime? FechaSalida { get; set; }
        [DisplayName("Fecha Embarque")]
        public DateTime? FechaEmbarque { get; set; }
        /// <summary>
        /// IndicadorEstadoReintegro is kept as the raw string; nothing here checks or maps its
        /// values.
        /// </summary>
        [DisplayName("Indicador Estado Reintegro")]
        public string IndicadorEstadoReintegro { get; set; }
        [DisplayName("Fecha Precumplido")]
        public DateTime? FechaPrecumplido { get; set; }
        [DisplayName("Fecha Autorizacion Reintegro")]
        public DateTime? FechaAutorizacionReintegro { get; set; }
        [DisplayName("Fecha Creacion Devolucion")]
        public DateTime? FechaCreacionDevolucion { get; set; }
        [DisplayName("Fecha Pago Devolucion")]
        public DateTime? FechaPagoDevolucion { get; set; }
        /// <summary>
        /// Changing a DisplayName string changes only the visible caption; the property name that
        /// binding uses stays the same.
        /// </summary>
        [DisplayName("Nro. referencia interna")]
        public string NroReferenciaInterna { get; set; }
        [DisplayName("Fecha Digitalizacion")]
        public DateTime? FechaDigitalizacion { get; set; }
    }
}
