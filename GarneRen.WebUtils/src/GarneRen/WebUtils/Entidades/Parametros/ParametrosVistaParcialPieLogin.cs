/*
 * Options for the login footer: the application and a web subdirectory that starts empty rather
 * than null.
 */
using GarneRen.General.Entidades.Login;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialPieLogin
    {
        public UtilidadesAplicacionEnum Aplicacion { get; set; }
        public string SubDirectorioWeb { get; set; }

        public ParametrosVistaParcialPieLogin()
        {
            SubDirectorioWeb = "";
        }
    }
}
