/*
 * A lookup entry with an integer ID and a name.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosTipoSubregimen
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
