/*
 * Reads and writes LanviTix_BUL rows, and also updates two columns on LanviTix_DDT. Each method
 * opens and disposes its own SQL Server connection from ConnectionString.LanviTix(), so calls
 * share no state and no transaction. Inserts go through SqlUtils.Insertar, selection through a
 * stored procedure, and the update and delete through inline parameterized SQL.
 */
using Privenex.LanviTix.Datos;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_Bultos_BUL_DA
    {
        public static void Insertar(LanviTix_BUL LanviTix_BUL)
        {
            SqlUtils.Insertar(LanviTix_BUL, ConnectionString.LanviTix());
        }
        /// <summary>
        /// Both filters are passed to the stored procedure as given, nulls included; how a null
        /// filter is treated is decided inside the procedure.
        /// </summary>
        public static List<LanviTix_BUL> Seleccionar(int? ID = null, int? LanviTix_DDTID = null)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                return conn.Query<LanviTix_BUL>(
                  sql: "Despacho_Bultos_BUL_DA_Seleccionar",
                param: new
                {
                    ID, LanviTix_DDTID
                },
                 commandType: CommandType.StoredProcedure)
                    .ToList();
            }
        }
        /// <summary>
        /// This writes to LanviTix_DDT, not LanviTix_BUL: only the row whose ID is DespachoID gets
        /// CDDTPFXTIT and CDDTCRPZN1, and if no row matches, nothing changes and no error is
        /// raised.
        /// </summary>
        public static void ActualizarDatosBultos(int DespachoID, string CodigoPuertoAeropuerto, string ValorDocumentoTransporte, string PresenciaDocumentoTransporte)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                conn.Query("update LanviTix_DDT set CDDTPFXTIT = @CodigoPuertoAeropuerto, CDDTCRPZN1 = @ValorDocumentoTransporte where ID = @DespachoID",
                    new { DespachoID, CodigoPuertoAeropuerto, ValorDocumentoTransporte });
            }
        }
        /// <summary>
        /// Removes every LanviTix_BUL row of the given DDT; finding no rows is not an error.
        /// </summary>
        public static void EliminarPorDespacho(int DespachoID)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                conn.Query("delete from LanviTix_BUL where LanviTix_DDTID = @DespachoID",
                    new {DespachoID });
            }
        }
    }
}
