/*
 * Field settings for each Subregimen: a name, its SIM column name, and whether the field is
 * visible, modifiable and required.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosCampoSubregimen
    {
        public string Subregimen { get; set; }
        public string Nombre { get; set; }
        public string NombreColumnaSIM { get; set; }
        public bool Visible { get; set; }
        public bool Modificable { get; set; }
        public bool Obligatorio { get; set; }
    }
}
