/*
 * Reads, adds and flags shipping permit closure rows in CierrePermisoEmbarque on the Despachos
 * connection string. Queries go through Dapper and inserts through SqlUtils.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.Despachos.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;

namespace Privenex.Despachos.Datos.DA
{
    public static class CierrePermisoEmbarqueDA
    {
        /// <summary>
        /// Both CUIT lists must match. Rows are kept when FechaCierre is null, falls in year 2000,
        /// or lies within the last 40 days, and the newest id comes first.
        /// </summary>
        public static List<CierrePermisoEmbarque> Seleccionar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (var conn = new SqlConnection(ConnectionString.Despachos()))
                return conn.Query<CierrePermisoEmbarque>("Select * from CierrePermisoEmbarque where " +
                    "CuitDespa in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo " +
                    "and (FechaCierre is null or year(FechaCierre) = 2000 or FechaCierre > DATEADD(DAY, -40, getdate())) order by id desc",
                    new { CuitsDespachantes, CuitsImpoExpo }).ToList();
        }

        public static void Insertar(CierrePermisoEmbarque CierrePermisoEmbarque)
        {
            SqlUtils.Insertar(CierrePermisoEmbarque, ConnectionString.Despachos());
        }

        /// <summary>
        /// NroDespacho is compared with the NroPermiso column, and every matching row gets
        /// NextAction set to 1.
        /// </summary>
        public static void ReEnviar(string NroDespacho)
        {
            using (var conn = new SqlConnection(ConnectionString.Despachos()))
                conn.Query("update CierrePermisoEmbarque set NextAction = 1 where NroPermiso = @NroDespacho", new { NroDespacho });
        }
    }
}
