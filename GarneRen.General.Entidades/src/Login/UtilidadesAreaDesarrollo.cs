/*
 * Minimal record holding only an ID and a name.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesAreaDesarrollo
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
