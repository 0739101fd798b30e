/*
 * Options for the login partial view: the controller and action to redirect to, the project,
 * application and host, the logo, whether to show the forgot-password or chat screens, a user for
 * password reset, and a web subdirectory.
 */
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Login screen options; a new instance validates the login, shows the menu and uses the
    /// Velvanor logo.
    /// </summary>
    public class ParametrosVistaParcialLogin
    {
        public string ControladorRedirigir { get; set; }
        public string AccionRedirigir { get; set; }
        public string Proyecto { get; set; }
        public UtilidadesAplicacionEnum Aplicacion { get; set; }
        public string Host { get; set; }
        public LogoEnum Logo { get; set; }
        /// <summary>
        /// Nullable, so leaving it unset stays distinct from an explicit false.
        /// </summary>
        public bool? LoginBank { get; set; }
        public bool ValidarLogin { get; set; }
        public string UserName { get; set; }
        public UtilidadesUsuario UsuarioRestablecerPassword { get; set; }
        public bool PantallaOlvidePassword { get; set; }
        public bool PantallaChat { get; set; }
        public string SubDirectorioWeb { get; set; }
        public bool MostrarMenu { get; set; }
        public string LoginMobile { get; set; }

        public ParametrosVistaParcialLogin()
        {
            Logo = LogoEnum.Velvanor;
            ValidarLogin = true;
            SubDirectorioWeb = "";
            MostrarMenu = true;
        }
    }
}
