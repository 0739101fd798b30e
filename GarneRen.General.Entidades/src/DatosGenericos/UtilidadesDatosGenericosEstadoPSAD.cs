/*
 * A state entry with a code and a name, linked to an EstadoAFIP text value.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosEstadoPSAD
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string EstadoAFIP { get; set; }
    }
}
