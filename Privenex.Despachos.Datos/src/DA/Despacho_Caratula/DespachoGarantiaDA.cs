/*
 * Handles the guarantee rows of a dispatch through stored procedures, using the "DespachosContext"
 * connection string. Seleccionar and Actualizar go through the static BaseDatosUtils helper, whose
 * connection string is assigned right before each call. Eliminar and Insertar use Dapper on a
 * connection opened and disposed per call. Reading maps each returned row by hand into a
 * Despacho_Garantia.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoGarantiaDA
    {
        #region METODOS

        /// <summary>
        /// Metodo para seleccionar la informacion de la garantia de un despacho
        /// </summary>
        /// <param name="NroDespacho"></param>
        /// <returns></returns>
        public static List<Despacho_Garantia> Seleccionar(string NroDespacho)
        {
            //Lista de Parametros
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            // The helper's static connection string must be set before EjecutarStoredProcedure,
            // which reads it.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet Datos = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoGarantia", parametros);
            List<Despacho_Garantia> Garantias = new List<Despacho_Garantia>();
            // Only the first result table is read, and it must contain the CodigoMotivo,
            // MontoAfectado, NroGarantia and NroLinea columns, or the indexers throw.
            foreach(DataRow Fila in Datos.Tables[0].Rows)
            {
                Despacho_Garantia Garantia = new Despacho_Garantia();
                // A null CodigoMotivo becomes an empty string, because DBNull.ToString returns an
                // empty string.
                Garantia.CodigoMotivo = Fila["CodigoMotivo"].ToString();
                // float.Parse follows the current culture, so the text of the amount must match
                // that culture's decimal separator; a null column leaves the default amount.
                if (Fila["MontoAfectado"] != System.DBNull.Value)
                    Garantia.MontoAfectado = float.Parse(Fila["MontoAfectado"].ToString());
                // The dispatch number comes from the argument rather than from the row.
                Garantia.NroDespacho = NroDespacho;
                Garantia.NroGarantia = Fila["NroGarantia"].ToString();
                // The line number is kept as text, whatever its column type.
                Garantia.NroLinea = Fila["NroLinea"].ToString();
                Garantias.Add(Garantia);
            }
            return Garantias;
        }

        /// <summary>
        /// Metodo para eliminar las garantias
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void Eliminar(string NroDespacho)
        {
            // Removes every guarantee of the given dispatch in one stored-procedure call.
            using (IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                Cnx.Query("EliminarDespachoGarantias"
                        , new
                        {
                            NroDespacho = NroDespacho
                        }
                    , commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Metodo para insertar una garantia
        /// </summary>
        /// <param name="Garantia"></param>
        public static void Insertar(Despacho_Garantia Garantia)
        {
            using (IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Sends the five guarantee fields as stored-procedure parameters, which Dapper
                // names after the anonymous object's properties.
                Cnx.Query("InsertarDespachoGarantia"
                        , new
                        {
                            NroDespacho = Garantia.NroDespacho,
                            NroLinea = Garantia.NroLinea,
                            MontoAfectado = Garantia.MontoAfectado,
                            CodigoMotivo = Garantia.CodigoMotivo,
                            NroGarantia = Garantia.NroGarantia
                        }
                    , commandType:CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Metodo para actualizar la informacion de una garantia
        /// </summary>
        /// <param name="Garantia"></param>
        public static void Actualizar(Despacho_Garantia Garantia)
        {
            //Lista de Parametros
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = Garantia.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NroLinea", Value = Garantia.NroLinea, Direction = ParameterDirection.Input });
            // SqlParameter infers the SQL type from the float value, since no DbType is given.
            parametros.Add(new SqlParameter { ParameterName = "MontoAfectado", Value = Garantia.MontoAfectado, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "CodigoMotivo", Value = Garantia.CodigoMotivo, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NroGarantia", Value = Garantia.NroGarantia, Direction = ParameterDirection.Input });
            // As in Seleccionar, the static connection string is set right before the call.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoGarantia", parametros);
        }
        #endregion METODOS
    }
}
