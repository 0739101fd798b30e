/*
 * A lookup entry whose ID is kept as text rather than a number, plus a name.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosAmbito
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
    }
}
