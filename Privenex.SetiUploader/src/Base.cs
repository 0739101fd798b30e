/*
 * Builds ADO.NET connections, commands and parameters for either SQL Server or OLE DB, choosing
 * the provider on every call from Configuracion.WorkSqlServer. Callers get provider-neutral
 * DbConnection, DbCommand and DbParameter objects. A command and its connection must come from the
 * same setting, because getCommand casts the connection to the matching concrete type.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Privenex.Privenex.SetiUploader
{
    //Esto FUE HACIENDO ***** LENTAMENTE ***** Y ANDA BIEN...
    //asi que no lo cambies ni los dejes en paz nunca!
    public static class Base
    {
        private static DbConnection m_cn = null;

        /// <summary>
        /// Creates, opens and returns a new connection on each call, keeping the latest one in
        /// m_cn; the caller is left to close it.
        /// </summary>
        public static DbConnection getMyConexion()
        {
            //Ya viene abierta por los que llaman...
            m_cn = null;
            if (m_cn == null)
            {
                if (Configuracion.WorkSqlServer)
                    m_cn = new SqlConnection(Configuracion.SQLConnectionString);
                else
                    m_cn = new OleDbConnection(Configuracion.ACCESSConnectionString);
                m_cn.Open();
            }
            return m_cn;
        }

        /// <summary>
        /// Unlike getMyConexion, the connection comes back unopened, so the caller must Open and
        /// later Close it, as getDataBaseVersion does.
        /// </summary>
        public static DbConnection getConexion()
        {
            DbConnection cn = null;
            if (Configuracion.WorkSqlServer)
                cn = new SqlConnection(Configuracion.SQLConnectionString);
            else
                cn = new OleDbConnection(Configuracion.ACCESSConnectionString);
            return cn;
        }

        public static DbCommand getNewCommand()
        {

            DbCommand cmd = null;
            if (Configuracion.WorkSqlServer)
                cmd = new SqlCommand();
            else
                cmd = new OleDbCommand();
            return cmd;

        }

        public static DbCommand getCommand(string s, DbConnection cn)
        {
            DbCommand cmd = null;
            if (Configuracion.WorkSqlServer)
            {
                // The cast throws InvalidCastException if cn is of the other provider's type.
                cmd = new SqlCommand(s, (SqlConnection)cn);
                // 900 seconds for SQL Server; OLE DB commands keep the provider's default timeout.
                cmd.CommandTimeout = 900;
            }
            else
                cmd = new OleDbCommand(s, (OleDbConnection)cn);
            return cmd;
        }

        /// <summary>
        /// With OLE DB, parameters bind by position, so the order they are added must match the
        /// placeholders in the command text.
        /// </summary>
        public static DbParameter getParameter(String parameterName, Object value)
        {
            DbParameter dbpm = null;
            if (Configuracion.WorkSqlServer)
                dbpm = new SqlParameter(parameterName, value);
            else
                dbpm = new OleDbParameter(parameterName, value);
            return dbpm;
        }



    }
}
