/*
 * Data for the report list partial view: the reports, the element types and the users found. Each
 * list is created empty, so callers only have to add to it.
 */
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils.Reportes;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros.General
{
    public class ParametrosVistaParcialReportes
    {
        public ParametrosVistaParcialReportes()
        {
            this.Reportes = new List<WebUtilsReporte>();
            this.TiposElementos = new List<WebUtilsTipoElementoReporte>();
            this.UsuariosEncontrados = new List<UtilidadesUsuario>();
        }

        public List<WebUtilsReporte> Reportes { get; set; }
        public List<WebUtilsTipoElementoReporte> TiposElementos { get; set; }
        public List<UtilidadesUsuario> UsuariosEncontrados { get; set; }
    }
}
