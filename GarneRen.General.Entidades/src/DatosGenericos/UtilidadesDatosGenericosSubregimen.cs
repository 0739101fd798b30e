/*
 * A Subregimen entry with a code and a name. AmbitoID and TipoSubregimenID stay null when they are
 * unset.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosSubregimen
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public int? AmbitoID { get; set; }
        public int? TipoSubregimenID { get; set; }
    }
}
