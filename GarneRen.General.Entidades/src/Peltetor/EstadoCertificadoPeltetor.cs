/*
 * A certificate state, held as a numeric ID and a text description.
 */
namespace GarneRen.General.Entidades.Peltetor
{
    public class EstadoCertificadoPeltetor
    {
        public int ID
        {
            get;
            set;
        }
        public string Descripcion
        {
            get;
            set;
        }
    }
}
