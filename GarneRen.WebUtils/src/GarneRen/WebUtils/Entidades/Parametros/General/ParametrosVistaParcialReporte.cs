/*
 * Data for one report partial view. The constructor gives each instance its own ID from
 * IdentificacionUtils.GenerarIDJavascript and starts the user list empty. TiposElementos stays
 * null until it is set.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils.Reportes;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros.General
{
    public class ParametrosVistaParcialReporte
    {
        public ParametrosVistaParcialReporte()
        {
            this.ID = IdentificacionUtils.GenerarIDJavascript();
            this.UsuariosEncontrados = new List<UtilidadesUsuario>();
        }

        public string ID { get; set; }
        public WebUtilsReporte Reporte { get; set; }
        public List<WebUtilsTipoElementoReporte> TiposElementos { get; set; }
        public List<UtilidadesUsuario> UsuariosEncontrados { get; set; }
    }
}
