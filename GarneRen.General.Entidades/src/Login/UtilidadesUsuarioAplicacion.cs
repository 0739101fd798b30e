using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Vínculo de un usuario con una aplicación: su última conexión y el ID de la conexión vigente.
    /// </summary>
    public class UtilidadesUsuarioAplicacion
    {
        public int UserId { get; set; }
        public int AplicacionID { get; set; }
        public string IdConexion { get; set; }
        public DateTime? FechaUltimaConexion { get; set; }
        public UtilidadesUsuario Usuario { get; set; }
    }
}
