/*
 * Fetches a single integer from a stored procedure through DaoBase. It uses the same convention as
 * the other DA classes: a positive RETURN value means failure, and any exception is passed to
 * setError before -1 is returned.
 */
using Privenex.DAO.Seguimiento.DAL.Entities;
using Privenex.Persistence.Exceptions;
using Privenex.Util.Vista;
using System;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using System.Data;
using Privenex.MOA.WebScraping.DAL.Entities;

namespace Privenex.MOA.WebScraping.DAL.DA
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly.
    /// </summary>
    class MOA_NroConsultaDA : DaoBase
    {
        public int getNroConsulta() 
        {
            //Definición general del método.
            SqlCommand cmd = null;
            //-> Número de consulta obtenido.
            int idResultado = 0;

            try
            {
                //Instanciamos el comando a través de un SP.
                cmd = getSqlCommandSP("sp_MOA_NroConsultaDAGet");

                //Contiene el resultado del Sp.
                SqlParameter sqlparamPri = cmd.Parameters.Add("@Id", SqlDbType.Int);
                sqlparamPri.Direction = ParameterDirection.Output;

                //Bandera
                SqlParameter sqlparamRe = cmd.Parameters.Add("@Return", SqlDbType.Int);
                sqlparamRe.Direction = ParameterDirection.ReturnValue;

                //Ejecutamos el SP
                cmd.ExecuteNonQuery();
                
                if (Convert.ToInt32(sqlparamRe.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }

                // A NULL @Id makes Convert.ToInt32 throw; the catch handles it and the method then
                // returns -1.
                idResultado = Convert.ToInt32(sqlparamPri.Value);

                return idResultado;

            }
            catch (Exception exc)
            {
                setError(exc, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }
    }
}
