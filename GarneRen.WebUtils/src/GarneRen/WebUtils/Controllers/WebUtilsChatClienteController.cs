/*
 * Renders the shared chat-client users partial with the list that General.LoginUtils returns for
 * the session user's UserId.
 */
using GarneRen.General.Entidades.Login;
using System.Collections.Generic;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsChatClienteController : WebUtilsBaseUtilidadesController
    {
        public ActionResult ObtenerUsuarios()
        {
            // A user must already be in session under this key, or reading UserId on the next line
            // throws.
            var Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesUsuario> Usuarios = General.LoginUtils.SeleccionarUsuariosServiciosCliente(Usuario.UserId);
            return PartialView("~/Views/Shared/Chat/_ChatCliente_Usuarios.cshtml", Usuarios);
        }
    }
}
