/*
 * Lists every LanviTix_Documentos row of one despacho through Dapper on a connection opened and
 * disposed per call; no match gives an empty list.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_DocumentosDA
    {
        public static List<LanviTix_Documentos> Seleccionar(int LanviTix_DDTID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            return db.Query<LanviTix_Documentos>("select * from LanviTix_Documentos where LanviTix_DDTID = @LanviTix_DDTID", new { LanviTix_DDTID }).ToList();
        }
    }
}
