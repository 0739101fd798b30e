/*
 * Two data classes with no behaviour. EstadoPSAD pairs a Codigo and Nombre with an EstadoAFIP
 * string under an int ID. EstadosDeclaracion holds one status record of a dispatch, linked by
 * NroDespacho and the virtual Despacho reference. It carries status and channel codes and a
 * nullable date for each milestone.
 */
using System;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class EstadoPSAD
    {
        public int ID { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string EstadoAFIP { get; set; }
    }

    public class EstadosDeclaracion
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        public string CuitImpoExpo { get; set; }
        public string CodigoEstadoDeclaracion { get; set; }
        public string CodigoCanal { get; set; }
        /// <summary>
        /// Every date is nullable, so an unset milestone stays null instead of DateTime.MinValue.
        /// The class does not check that the dates come in any order.
        /// </summary>
        public Nullable<System.DateTime> FechaOficializacion { get; set; }
        public Nullable<System.DateTime> FechaPresentacion { get; set; }
        public Nullable<System.DateTime> FechaAutorizacionRetiro { get; set; }
        public Nullable<System.DateTime> FechaCancelacion { get; set; }
        public Nullable<System.DateTime> FechaCumplido { get; set; }
        public Nullable<System.DateTime> FechaSalida { get; set; }
        public Nullable<System.DateTime> FechaEmbarque { get; set; }
        public string IndicadorEstadoReintegro { get; set; }
        public Nullable<System.DateTime> FechaPrecumplido { get; set; }
        public Nullable<System.DateTime> FechaAutorizacionReintegro { get; set; }
        public Nullable<System.DateTime> FechaCreacionDevolucion { get; set; }
        public Nullable<System.DateTime> FechaPagoDevolucion { get; set; }
        /// <summary>
        /// Neither Transferido date is set or linked to the milestones by this class.
        /// </summary>
        public Nullable<System.DateTime> TransferidoDespacho { get; set; }
        public Nullable<System.DateTime> TransferidoReintegros { get; set; }
    }

}
