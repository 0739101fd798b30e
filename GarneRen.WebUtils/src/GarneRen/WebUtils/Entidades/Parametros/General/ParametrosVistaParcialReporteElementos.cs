/*
 * Data for the report elements partial view. Each instance gets an ID from
 * IdentificacionUtils.GenerarIDJavascript when it is built. All three lists (elements, element
 * types and users found) start empty, so the view can loop over them without null checks.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils.Reportes;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros.General
{
    public class ParametrosVistaParcialReporteElementos
    {
        public ParametrosVistaParcialReporteElementos()
        {
            this.ID = IdentificacionUtils.GenerarIDJavascript();
            this.Elementos = new List<WebUtilsElementoReporte>();
            this.TiposElementos = new List<WebUtilsTipoElementoReporte>();
            this.UsuariosEncontrados = new List<UtilidadesUsuario>();
        }

        public string ID { get; set; }
        public List<WebUtilsElementoReporte> Elementos { get; set; }
        public List<WebUtilsTipoElementoReporte> TiposElementos { get; set; }
        public List<UtilidadesUsuario> UsuariosEncontrados { get; set; }
    }
}
