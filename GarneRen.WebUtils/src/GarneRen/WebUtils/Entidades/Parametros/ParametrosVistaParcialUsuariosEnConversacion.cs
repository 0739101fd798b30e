/*
 * Holds the users in a conversation; the list stays null until a caller assigns it.
 */
using GarneRen.General.Entidades.Login;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialUsuariosEnConversacion
    {
        public List<UtilidadesUsuario> Usuarios { get; set; }
    }
}
