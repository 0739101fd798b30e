/*
 * Asks the database for the next line number of a given table within a dispatch, through the
 * BaseDatosUtils helper. The two methods differ only in the stored procedure they run. The first
 * cell of the first result table is returned as text; no rows, an empty cell or "0" all yield "1".
 */
using GarneRen.General;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
    public static class GeneralDA
    {

        public static string ObtenerProximoNroLinea(string NombreTabla, string NroDespacho)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NombreTabla", Value = NombreTabla, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            // ConnectionString is a static property of BaseDatosUtils, so this assignment applies
            // to every later use of that helper until it is set again.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;

            DataSet ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarProximoNroLinea", Parametros, true);
            if (ds.Tables[0].Rows.Count > 0)
            {
                string NroLinea = ds.Tables[0].Rows[0][0].ToString();
                // A DBNull cell becomes "" through ToString, and " 0 " trims to "0"; both fall
                // through to "1", while "7" is returned as it is.
                if (NroLinea != null && NroLinea.Trim() != "" && NroLinea.Trim() != "0")
                {
                    return NroLinea;
                }
            }
            return "1";
        }
        /// <summary>
        /// Follows the same flow as ObtenerProximoNroLinea but calls SeleccionarProximoNroLineaInt;
        /// the result is still returned as a string.
        /// </summary>
        public static string ObtenerProximoNroLineaInt(string NombreTabla, string NroDespacho)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NombreTabla", Value = NombreTabla, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;

            DataSet ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarProximoNroLineaInt", Parametros, true);
            if (ds.Tables[0].Rows.Count > 0)
            {
                string NroLinea = ds.Tables[0].Rows[0][0].ToString();
                if (NroLinea != null && NroLinea.Trim() != "" && NroLinea.Trim() != "0")
                {
                    return NroLinea;
                }
            }
            return "1";
        }

    }
}
