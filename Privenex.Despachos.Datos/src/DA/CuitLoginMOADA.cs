/*
 * Manages CuitLoginMOA rows in three ways. Dapper reads the whole table, SqlUtils.Modificar
 * handles updates and the Entity Framework context handles inserts, each with its own connection
 * or context.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.Despachos.Modelo.Model.Maestras;
using GarneRen.General.BaseDatos.SQL;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace Privenex.Despachos.Datos.DA
{
    public static class CuitLoginMOADA
    {
        /// <summary>
        /// Returns every row, with no filter or order.
        /// </summary>
        public static List<CuitLoginMOA> Seleccionar()
        {
            using (var conn = new SqlConnection(ConnectionString.Despachos()))
                return conn.Query<CuitLoginMOA>("Select * from CuitLoginMOA").ToList();
        }

        public static void Actualizar(CuitLoginMOA CuitLoginMOA)
        {
            SqlUtils.Modificar(CuitLoginMOA, ConnectionString.Despachos());
        }

        public static void Insertar(CuitLoginMOA CuitLoginMOA)
        {
            using (var db = new DespachosContext())
            {
                db.CuitsLoginMOA.Add(CuitLoginMOA);
                db.SaveChanges();
            }
        }
    }
}
