using System;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Registro de que un usuario vio un mensaje.
    /// </summary>
    public class UtilidadesMensajeVisto
    {
        public int MensajeID { get; set; }
        public int UserId { get; set; }
        public UtilidadesUsuario Usuario { get; set; }
        public DateTime? FechaVisto { get; set; }
    }
}
