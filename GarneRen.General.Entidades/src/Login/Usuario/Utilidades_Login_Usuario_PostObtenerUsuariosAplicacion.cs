/*
 * Result wrapper with the users of an application; Usuarios is created empty rather than left
 * null.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Atributos.Plantilla;

namespace GarneRen.General.Entidades.Login.Usuario
{
    public class Utilidades_Login_Usuario_PostObtenerUsuariosAplicacion
    {
        public List<UtilidadesUsuario> Usuarios { get; set; }

        public Utilidades_Login_Usuario_PostObtenerUsuariosAplicacion()
        {
            Usuarios = new List<UtilidadesUsuario>();
        }
    }
}
