/*
 * Lazily builds and caches, in static fields, one data source, one connection and one instance of
 * each DA class. Every DA it hands out shares the same DaoSqlConnection. Each object is created on
 * its first request and reused afterwards.
 */
using Privenex.Persistence.Connection;
using Privenex.Persistence.Exceptions;
using Privenex.Util.Vista;
using System.Data.SqlClient;
using Privenex.MOA.WebScraping.DAL.DA;

namespace Privenex.MOA.WebScraping.DAL
{
	public class SqlFactoryDA
	{
		private static DaoSqlConnection _conn = null;
		private static IDataSource _dataSource = null;

        private static MOA_CuitImportadoresDA _moa_cuitimportadoresDA = null;
        private static MOA_CuitEmpresaConsultaDA _moa_CuitEmpresaConsultaDA = null;

		public static void loadDataSource()
		{
			if (_dataSource == null)
			{
                _dataSource = new DataSourceDam();
                // The data source is created once and given the entity name HISTORIAL before any
                // connection is bound to it.
                _dataSource.NombreEntidad = "HISTORIAL";
			}
		}

        public static IDaoSqlConnection getConnection()
        {
            // loadDataSource runs first, so _dataSource is set before setDataSource receives it.
            loadDataSource();
            if (_conn == null)
            {
                _conn = new DaoSqlConnection();
                _conn.setDataSource(_dataSource);
            }
            return _conn;
        }

        public static MOA_CuitImportadoresDA getMOA_CuitImportadoresDA()
        {
            loadDataSource();
            // Wires the DA to the shared connection only at creation; later calls return the same
            // instance.
            if (_moa_cuitimportadoresDA == null)
            {
                _moa_cuitimportadoresDA = new MOA_CuitImportadoresDA();
                _moa_cuitimportadoresDA.setConnection(getConnection());
            }
            return _moa_cuitimportadoresDA;
        }

        public static MOA_CuitEmpresaConsultaDA getMOA_CuitEmpresaConsultaDA()
        {
            loadDataSource();
            // Same lazy pattern: one instance, created on first call and bound to the shared
            // connection.
            if (_moa_CuitEmpresaConsultaDA == null)
            {
                _moa_CuitEmpresaConsultaDA = new MOA_CuitEmpresaConsultaDA();
                _moa_CuitEmpresaConsultaDA.setConnection(getConnection());
            }
            return _moa_CuitEmpresaConsultaDA;
        }
	}
}
