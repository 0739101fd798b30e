using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.WebUtils
{
    /// <summary>
    /// Credenciales con que se autentica un usuario ante una Web API.
    /// </summary>
    public class AutenticacionUsuario
    {
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
        public string ClaveEncriptacion { get; set; }
    }
}
