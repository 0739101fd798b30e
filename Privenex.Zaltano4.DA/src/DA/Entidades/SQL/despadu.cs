/*
 * Holds a cuit and a Nombre through properties that store and return values unchanged; cuit is
 * lower-case here, while clientes spells it Cuit.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class despadu
    {
        private string _cuit;
        private string _Nombre;
        public string cuit
        {
            get
            {
                return _cuit;
            }
            set
            {
                _cuit = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                _Nombre = value;
            }
        }
    }
}
