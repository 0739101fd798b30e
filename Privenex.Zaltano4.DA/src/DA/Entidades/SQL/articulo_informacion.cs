/*
 * Stores one entry of information about an article as five strings: the idcatalogo and idarticulo
 * it belongs to, its own ID, a descripcion and a valor. The properties neither check nor convert
 * anything.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class articulo_informacion
    {
        private string _idcatalogo;
        private string _idarticulo;
        /// <summary>
        /// ID is a string like the other keys, so comparisons on it are textual: "10" sorts before
        /// "9".
        /// </summary>
        private string _ID;
        private string _descripcion;
        /// <summary>
        /// valor is kept as text, so numbers or dates written here keep whatever format the writer
        /// used; nothing in this class parses them.
        /// </summary>
        private string _valor;

        public string idcatalogo
        {
            get
            {
                return _idcatalogo;
            }
            set
            {
                _idcatalogo = value;
            }
        }

        public string idarticulo
        {
            get
            {
                return _idarticulo;
            }
            set
            {
                _idarticulo = value;
            }
        }

        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
            }
        }

        public string valor
        {
            get
            {
                return _valor;
            }
            set
            {
                _valor = value;
            }
        }
    }
}
