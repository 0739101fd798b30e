using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Reporte de una grilla de aplicación: tablas, columnas calculadas, campos de búsqueda y permisos.
    /// </summary>
    public class UtilidadesReporteAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public int GrillaAplicacionID { get; set; }
        public List<UtilidadesTablaAplicacion> Tablas { get; set; }
        public List<UtilidadesColumnaCalculada> ColumnasCalculadas { get; set; }
        public List<UtilidadesCampoBusqueda> CamposBusqueda { get; set; }
        public List<UtilidadesCampoBusqueda> CamposBusquedaGuardados { get; set; }
        public bool PuedeCompartir { get; set; }
        public bool EsCreador { get; set; }
        public bool PuedeEditar { get; set; }
        public bool PuedeEliminar { get; set; }
    }
}
