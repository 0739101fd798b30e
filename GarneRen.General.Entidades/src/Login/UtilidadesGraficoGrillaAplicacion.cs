/*
 * Saved chart definition for a grid. It holds its creator and the per-user flags EsCreador,
 * PuedeEditar, PuedeCompartir and PuedeEliminar, along with the search fields, shared users and
 * tables it uses. The constructor creates all three lists, so they can be filled without null
 * checks. TipoGraficoID and ColumnaSumatoriaID are nullable and may be unset.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesGraficoGrillaAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int GrillaAplicacionID { get; set; }
        public int? TipoGraficoID { get; set; }
        public bool Predeterminado { get; set; }
        public bool CamposBusquedaGuardados { get; set; }
        public int UserIdCreador { get; set; }
        public string UsuarioCreador { get; set; }
        public bool EsCreador { get; set; }
        public bool PuedeEditar { get; set; }
        public bool PuedeCompartir { get; set; }
        public bool PuedeEliminar { get; set; }
        public List<UtilidadesCampoBusqueda> CamposBusqueda { get; set; }
        public List<UtilidadesUsuarioGrafico> Usuarios { get; set; }        
        public List<UtilidadesTablaAplicacion> Tablas { get; set; }
        public int? ColumnaSumatoriaID { get; set; }

        public UtilidadesGraficoGrillaAplicacion()
        {
            CamposBusqueda = new List<UtilidadesCampoBusqueda>();
            Usuarios = new List<UtilidadesUsuarioGrafico>();
            Tablas = new List<UtilidadesTablaAplicacion>();
        }
    }
}
