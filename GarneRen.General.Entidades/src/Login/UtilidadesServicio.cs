
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Servicio de atención (mesa de ayuda, chats) del Login.
    /// </summary>
    public class UtilidadesServicio
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
