/*
 * Pairs an integer Codigo with a Nombre; no XML attributes are declared on it.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    public class Rensatix_UnidadMedida
    {
        public int Codigo { get; set; }
        public string Nombre { get; set; }
    }
}
