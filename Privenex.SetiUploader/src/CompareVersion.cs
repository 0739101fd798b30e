/*
 * Checks whether the running assembly's version matches a version read from the database, and logs
 * the outcome. isVersionCompatible calls getDataBaseVersion, which opens its own connection via
 * Base.getConexion and queries the Version table. It closes the reader and the connection in a
 * finally block.
 */
using System;
using System.Reflection;
using System.Data.Common;
using Privenex.Util.Log;


namespace Privenex.Privenex.SetiUploader
{
    public static class CompareVersion
    {
        /// <summary>
        /// Compare the version of this assembly with the version recorded in the database.
        /// </summary>
        /// <returns>
        /// Return true if both versions are equal
        /// </returns> 
        public static bool isVersionCompatible()
        {
            // Version.Equals compares all four components, so a difference in build or revision
            // alone makes the versions incompatible.
            if (Assembly.GetExecutingAssembly().GetName().Version.Equals(getDataBaseVersion()))
            {
                MyLog.getLog().Info("CompareVersion.isVersionCompatible(), Son Compatibles ");
                return true;
            }
            MyLog.getLog().Info("CompareVersion.isVersionCompatible(), No Son Compatibles ");
            return false;
        }



        private static Version getDataBaseVersion()
        {

            string sql;
            DbConnection cn;

            Version returnVal = new Version();

            MyLog.getLog().Debug("DA.getDataBaseVersion() INI.");
            cn = Base.getConexion();
            DbDataReader dr = null;

            try
            {
                MyLog.getLog().Debug("DA.getDataBaseVersion() INI");
                cn.Open();
                sql = @"SELECT Major, Minor, Build, Revision FROM Version";        

                MyLog.getLog().Debug(sql);

                DbCommand cmd = Base.getCommand(sql, cn);
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    
                }
                return returnVal;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("DA->getDataBaseVersion() Error:" + ex.ToString());
                // The rethrown exception carries only the original message; the full exception
                // text, including the stack trace, survives only in the error log.
                throw new System.Exception(ex.Message);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
                // The state check covers a failure in cn.Open, where there is no open connection
                // to close.
                if (cn.State == System.Data.ConnectionState.Open)
                    cn.Close();
                MyLog.getLog().Debug("DA.getDataBaseVersion Fin");
            }
        }
    }
}
