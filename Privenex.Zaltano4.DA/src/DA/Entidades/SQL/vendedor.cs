/*
 * Holds a seller's code, name, address, level, exporter country and tax id, all as strings.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    /// <summary>
    /// Each property only reads or writes its own backing field, with no checks or conversions, so
    /// null and empty values pass through unchanged.
    /// </summary>
    public class vendedor
    {
        #region Declaraciones
        private string _codigo;
        private string _nombre;
        private string _domicilio;
        private string _nivel;
        private string _paisdelexportador;
        private string _idtributario;
        #endregion End Of Declaraciones
        #region Propiedades
        public string codigo { get { return _codigo; } set { _codigo = value; } }
        public string nombre { get { return _nombre; } set { _nombre = value; } }
        public string domicilio { get { return _domicilio; } set { _domicilio = value; } }
        public string nivel { get { return _nivel; } set { _nivel = value; } }
        public string paisdelexportador { get { return _paisdelexportador; } set { _paisdelexportador = value; } }
        public string idtributario { get { return _idtributario; } set { _idtributario = value; } }

        #endregion End Of Propiedades
    }
}
