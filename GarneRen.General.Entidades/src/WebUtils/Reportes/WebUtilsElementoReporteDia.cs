/*
 * A report element counted for one calendar day, identified by Dia, Mes and Año. It carries the
 * shared user and CUIT scope fields and a pair of Burbujeo start and end dates. ToElemento reduces
 * it to a WebUtilsElementoReporte so day rows can be treated like plain elements.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.WebUtils.Enums;

using System;

namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsElementoReporteDia
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int Cantidad { get; set; }

        public string Nombre { get; set; }

        public int Dia { get; set; }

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
        /// Copies ID, count, name, type id, report id, user and the three CUITs. The Dia, Mes and
        /// Año parts and both Burbujeo dates are not copied, so the result carries no trace of
        /// which day it counted.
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
