/*
 * A report element counted for one month, identified by Mes and Año. It carries the shared scope
 * fields and Burbujeo start and end dates. It converts to WebUtilsElementoReporte through
 * ToElemento, in the same way as the day and year variants.
 */
using GarneRen.General.Entidades.Atributos.SQL;

using System;

namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public  class WebUtilsElementoReporteMes
    {

        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int Cantidad { get; set; }

        public string Nombre { get; set; }

        public int Mes { get; set; }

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
        /// The month, the year and the Burbujeo dates are not carried over. Tipo on the new object
        /// is null until a caller assigns it, so ObtenerNombre falls back to Nombre.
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
