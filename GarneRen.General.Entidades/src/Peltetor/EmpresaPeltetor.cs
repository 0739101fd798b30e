/*
 * A company identified by a numeric ID, with its name and CUIT kept as text.
 */
namespace GarneRen.General.Entidades.Peltetor
{
    public class EmpresaPeltetor
    {
        public int ID
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string CUIT
        {
            get;
            set;
        }
    }
}
