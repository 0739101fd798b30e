/*
 * Carries one page of a contact list: a Paginador and its users. The user list is created empty,
 * so callers can add to it without a null check.
 */
using GarneRen.General.Entidades.Grilla;
using GarneRen.General.Entidades.Login;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Contactos
{
    public class WebUtilsListaContactos
    {
        public WebUtilsListaContactos()
        {
            this.Usuarios = new List<UtilidadesUsuario>();
        }

        public Paginador Paginador { get; set; }
        public List<UtilidadesUsuario> Usuarios { get; set; }
    }
}
