/*
 * A state entry with a numeric ID alongside its text code and name.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosEstadoReintegro
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Codigo { get; set; }
    }
}
