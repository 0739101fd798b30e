/*
 * Data for a start-page information block: its ID, title, Font Awesome icon, a report, the element
 * types and the users found. Only the user list is created here. The report and the type list stay
 * null until they are set.
 */
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils.Reportes;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros.General
{
    public class ParametrosVistaParcialInformacionInicio
    {
        public ParametrosVistaParcialInformacionInicio()
        {
            this.UsuariosEncontrados = new List<UtilidadesUsuario>();
        }

        public string ID { get; set; }
        public string Titulo { get; set; }
        public string IconoFontAwesome { get; set; }
        public WebUtilsReporte Reporte { get; set; }
        public List<WebUtilsTipoElementoReporte> TiposElementosReportes { get; set; }
        public List<UtilidadesUsuario> UsuariosEncontrados { get; set; }
    }
}
