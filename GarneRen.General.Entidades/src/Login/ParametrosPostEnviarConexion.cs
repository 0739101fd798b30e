/*
 * Carries a connection report: UserId, an optional AplicacionID, and IdConexion and Version
 * strings, each string null until set.
 */
using System;

namespace GarneRen.General.Entidades.Login
{
    public class ParametrosPostEnviarConexion
    {
        //----------------------------------------------------------------------------------
        public int UserId { get; set; }
        public int? AplicacionID { get; set; }
        public string IdConexion { get; set; }
        public string Version { get; set; }
        
        //----------------------------------------------------------------------------------
    }
}
