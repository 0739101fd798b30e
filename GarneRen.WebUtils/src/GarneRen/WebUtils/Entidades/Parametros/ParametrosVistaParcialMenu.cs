/*
 * Options for the menu partial view: project, application, the menu itself, a layout that defaults
 * to horizontal, a web subdirectory and an application color that defaults to a light gray.
 */
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialMenu
    {
        public string Proyecto { get; set; }
        public UtilidadesAplicacionEnum Aplicacion { get; set; }
        public DisposicionMenuEnum DisposicionMenu { get; set; }
        public WebUtilsMenu Menu { get; set; }
        public string SubDirectorioWeb { get; set; }
        public string ColorAplicacion { get; set; }

        public ParametrosVistaParcialMenu()
        {
            SubDirectorioWeb = "";
            DisposicionMenu = DisposicionMenuEnum.Horizontal;
            ColorAplicacion = "#e8e8e8";
        }
    }
}
