/*
 * Configures a linked grid partial view: its name, loading message, connection string, clickable
 * cells, order columns and direction, row click handler, buttons and page size.
 */
using GarneRen.WebUtils.Entidades.GrillaEnlazada;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsGrillaEnlazada
    {
        public string Nombre { get; set; }
        public string MensajeCargando { get; set; }
        public string ConnectionString { get; set; }
        public List<WebUtilsClickCelda> CeldasClick { get; set; }
        public List<WebUtilsColumnaOrder> ColumnasOrder { get; set; }
        public bool OrdenDescendente { get; set; }
        public bool NewId { get;set; }
        public string OnClickFila { get; set; }
        public List<ParametrosVistaParcialBoton> Botones { get; set; }
        public int TamañoPagina { get; set; }

        /// <summary>
        /// Defaults are 10 rows per page, NewId on, OrdenDescendente off and the loading message
        /// "Cargando Resultados". The CeldasClick, ColumnasOrder and Botones lists stay null until
        /// they are set.
        /// </summary>
        public ParametrosVistaParcialWebUtilsGrillaEnlazada()
        {
            this.TamañoPagina = 10;
            this.NewId = true;
            this.OrdenDescendente = false;
            this.MensajeCargando = "Cargando Resultados";
        }
    }
}
