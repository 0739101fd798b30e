using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Cantidad de mensajes no vistos de un usuario por servicio.
    /// </summary>
    public class UtilidadesMensajesNoVistosServicios
    {
        public int Cantidad { get; set; }
        public List<UtilidadesServicio> Servicios { get; set; }
    }
}
