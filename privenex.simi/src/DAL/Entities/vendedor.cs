/*
 * Holds a seller's codigo, nombre, domicilio, nivel, paisdelexportador and idtributario as
 * strings. Each property is backed by a private field, with no validation or trimming.
 */
namespace privenex.simi.DAL.Entities
{
    public class vendedor
    {
        private string _codigo;

        public string codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        private string _nombre;

        public string nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private string _domicilio;

        public string domicilio
        {
            get { return _domicilio; }
            set { _domicilio = value; }
        }

        /// <summary>
        /// nivel is text, so comparing or sorting it is done by string rather than by number: "10"
        /// sorts before "2".
        /// </summary>
        private string _nivel;

        public string nivel
        {
            get { return _nivel; }
            set { _nivel = value; }
        }

        private string _paisdelexportador;

        public string paisdelexportador
        {
            get { return _paisdelexportador; }
            set { _paisdelexportador = value; }
        }

        /// <summary>
        /// idtributario is kept as a string, so separators and leading zeros survive exactly as
        /// assigned.
        /// </summary>
        private string _idtributario;
        public string idtributario
        {
            get { return _idtributario; }
            set { _idtributario = value; }
        }
    }
}
