/*
 * Grid definition holding its tables, reports, search fields and charts. The constructor creates
 * Tablas, Reportes and Graficos, but not CamposBusqueda.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesGrillaAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public List<UtilidadesTablaAplicacion> Tablas { get; set; }
        public List<UtilidadesReporteAplicacion> Reportes { get; set; }
        /// <summary>
        /// Not created by the constructor, so it is null on a new instance until assigned.
        /// </summary>
        public List<UtilidadesCampoBusqueda> CamposBusqueda { get; set; }
        public List<UtilidadesGraficoGrillaAplicacion> Graficos { get; set; }

        public UtilidadesGrillaAplicacion()
        {
            Tablas = new List<UtilidadesTablaAplicacion>();
            Reportes = new List<UtilidadesReporteAplicacion>();
            Graficos = new List<UtilidadesGraficoGrillaAplicacion>();
        }
    }
}
