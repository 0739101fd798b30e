/*
 * Manages TokenDespachante rows in the LanviTix database. It selects tokens and fetches the first
 * one through stored procedures, and inserts and updates them through SqlUtils. It deletes a token
 * after detaching it from ProcesoDespacho, and counts tokens in state 1 for a CUIT. Each method
 * opens and disposes its own connection.
 */
using Privenex.LanviTix.Datos;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class TokenDespachanteDA
    {
        public static List<TokenDespachante> Seleccionar(List<string> CuitsDespachantes = null, int? EstadoTokenDespachanteID = null, int? ID = null)
        {
            // The CUIT list is sent as one comma-separated string: ["20111", "27222"] becomes
            // "20111,27222", a null list sends null, and an empty list sends an empty string.
            string cuitsDespachante = null;

            if (CuitsDespachantes != null)
            {
                cuitsDespachante = String.Join(",", CuitsDespachantes);
            }

            using IDbConnection conn = new SqlConnection(ConnectionString.LanviTix());
            {
                // The connection uses a using declaration, so it is disposed when the method
                // returns; the braces only open a scope.
                return conn.Query<TokenDespachante>(
                  sql: "TokenDespachanteDA_Seleccionar",
                param: new
                {
                    ID, CuitsDespachantes = cuitsDespachante, EstadoTokenDespachanteID
                },
                 commandType: CommandType.StoredProcedure)
                    .ToList();
            }
        }
        public static int Insertar(TokenDespachante TokenDespachante)
        {
            return SqlUtils.Insertar(TokenDespachante, ConnectionString.LanviTix());
        }
        /// <summary>
        /// Clears TokenDespachanteID on every ProcesoDespacho row that points at the token, then
        /// deletes the token. The two statements run one after the other without a transaction, so
        /// a failed delete leaves the references already cleared.
        /// </summary>
        public static void Eliminar(int ID)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                conn.Query("Update ProcesoDespacho set TokenDespachanteID = null " +
                    "where TokenDespachanteID = @ID", new { ID });
                conn.Query("Delete from TokenDespachante " +
                    "where ID = @ID", new { ID });
            }
        }
        public static void Modificar(TokenDespachante TokenDespachante)
        {
            SqlUtils.Modificar(TokenDespachante, ConnectionString.LanviTix());
        }
        public static TokenDespachante ObtenerPrimerToken(string CuitDespachante)
        {
            using IDbConnection conn = new SqlConnection(ConnectionString.LanviTix());
            {
                // Returns null when the procedure yields no row.
                return conn.Query<TokenDespachante>(
                 sql: "TokenDespachanteDA_ObtenerPrimerToken",
                param: new { CuitDespachante },
                 commandType: CommandType.StoredProcedure)
                .FirstOrDefault();
            }
        }
        /// <summary>
        /// Counts this CUIT's rows whose state ID is 1; with no such rows the count is 0.
        /// </summary>
        public static int CantidadTokensDisponibles(string CuitUsuarioAFIP)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                return conn.Query<int>("Select count(*) " +
                    "from TokenDespachante where EstadoTokenDespachanteID = 1 " +
                    "and CuitDespachante = @CuitUsuarioAFIP", new { CuitUsuarioAFIP })
                    .FirstOrDefault();
            }
        }
    }
}
