/*
 * Records one request to process a report. It holds the report id, an optional day, month and
 * year, the optional user and CUIT scope, start and end timestamps, and the AutoProcesamiento
 * flag. WebUtilsReporte keeps a list of these in PendientesProcesar.
 */
using GarneRen.General.Entidades.Atributos.SQL;

using System;

namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsProcesarReporte
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int WebUtilsReporteID { get; set; }

        public int? Dia { get; set; }

        public int? Mes { get; set; }

        public int? Año { get; set; }
        public int? UserId { get; set; }
        public string CuitOrganizacion { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }

        public DateTime? FechaInicioProcesamiento { get; set; }
        public DateTime? FechaFinProcesamiento { get; set; }

        public bool AutoProcesamiento { get; set; }
    }
}
