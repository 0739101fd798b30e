/*
 * Plain mutable record holding an importer CUIT, an importer name, a CuitConsulta string and an
 * integer Seleccionado value, keyed by an integer Id. MOA_CuitImportadoresDA fills it from reader
 * rows and reads it back for inserts and updates.
 */
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DAL.Entities
{
    public class MOA_CuitImportadores
    {
        // Members
        private int _Id = 0;
        private string _CuitImportador = null;
        private string _NombreImportador = null;
        private string _CuitConsulta = null;
        /// <summary>
        /// Unlike the string fields it is not nullable, so it always reaches the database as a
        /// number, 0 unless set.
        /// </summary>
        private int _Seleccionado = 0;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string CuitImportador
        {
            get { return _CuitImportador; }
            set { _CuitImportador = value; }
        }

        public string NombreImportador
        {
            get { return _NombreImportador; }
            set { _NombreImportador = value; }
        }

        public string CuitConsulta
        {
            get { return _CuitConsulta; }
            set { _CuitConsulta = value; }
        }

        public int Seleccionado
        {
            get { return _Seleccionado; }
            set { _Seleccionado = value; }
        }

        /// <summary>
        /// Displays the importer name, which is null when it was never set.
        /// </summary>
        public override string ToString()
        {
            return _NombreImportador;
        }
    }
}
