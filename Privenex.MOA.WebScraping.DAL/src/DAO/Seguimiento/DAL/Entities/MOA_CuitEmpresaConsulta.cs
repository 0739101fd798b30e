/*
 * Plain mutable record for a CUIT and a name keyed by an integer Id, filled from reader rows by
 * MOA_CuitEmpresaConsultaDA and handed back to it for writes.
 */
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DAL.Entities
{
    public class MOA_CuitEmpresaConsulta
    {
        // Members
        private int _Id = 0;
        private string _Cuit = null;
        private string _Nombre = null;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Cuit
        {
            get { return _Cuit; }
            set { _Cuit = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        /// <summary>
        /// Shows the name, which stays null until it is set.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
    }
}
