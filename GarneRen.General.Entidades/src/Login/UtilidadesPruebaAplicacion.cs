
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Prueba definida para una aplicación.
    /// </summary>
    public class UtilidadesPruebaAplicacion
    {
        public int ID { get; set; }
        public int AplicacionID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
    }
}
