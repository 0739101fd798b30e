/*
 * A lookup entry of this kind, held as a text code and a description.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosCodigoInformacionAdicional
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
