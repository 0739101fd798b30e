/*
 * A lookup entry of this kind, held as a text code and a name.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosTipoGarantia
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }
}
