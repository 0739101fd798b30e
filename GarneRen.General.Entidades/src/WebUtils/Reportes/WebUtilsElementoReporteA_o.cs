/*
 * A report element counted for one year. It has the same scope fields as WebUtilsElementoReporte,
 * plus Año and a pair of Burbujeo start and end dates. ToElemento flattens it into a
 * WebUtilsElementoReporte so yearly rows can be handled like plain elements.
 */
using GarneRen.General.Entidades.Atributos.SQL;

using System;

namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsElementoReporteAño
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int Cantidad { get; set; }

        public string Nombre { get; set; }

        public int Año { get; set; }

        public int? WebUtilsTipoElementoReporteID { get; set; }

        public int WebUtilsReporteID { get; set; }

        public int? UserId { get; set; }
        public string CuitOrganizacion { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public DateTime? FechaInicioBurbujeo { get; set; }
        public DateTime? FechaFinBurbujeo { get; set; }

        /// <summary>
        /// Copies the shared fields into a new object. Año and both Burbujeo dates have no
        /// counterpart there and are dropped. Tipo and CantidadCompletar stay null, so
        /// ObtenerNombre on the result returns Nombre.
        /// </summary>
        public WebUtilsElementoReporte ToElemento()
        {
            WebUtilsElementoReporte o = new WebUtilsElementoReporte();
            o.ID = this.ID;
            o.Cantidad = this.Cantidad;
            o.Nombre = this.Nombre;
            o.WebUtilsTipoElementoReporteID = this.WebUtilsTipoElementoReporteID;
            o.WebUtilsReporteID = this.WebUtilsReporteID;
            o.UserId = this.UserId;
            o.CuitOrganizacion = this.CuitOrganizacion;
            o.CuitDespachante = this.CuitDespachante;
            o.CuitImpoExpo = this.CuitImpoExpo;
            return o;
        }
    }
}
