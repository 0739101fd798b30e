using System;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Sugerencia de un usuario sobre una aplicación; FechaSolucionado queda null mientras está pendiente.
    /// </summary>
    public class UtilidadesSugerenciaAplicacion
    {
        public int ID { get; set; }
        public int AplicacionID { get; set; }
        public int UserId { get; set; }
        public UtilidadesUsuario Usuario { get; set; }
        public string Descripcion { get; set; }
        public DateTime? Fecha { get; set; }
        public DateTime? FechaSolucionado { get; set; }
    }
}
