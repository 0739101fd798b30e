/*
 * Returns every TipoNovedad row from the despachos database, using Dapper on a connection opened
 * for each call.
 */
using Privenex.Despachos.Modelo.Model;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class TipoNovedadDA
    {
        public static List<TipoNovedad> Seleccionar()
        {
            using (IDbConnection dB = new SqlConnection(ConnectionString.Despachos()))
            {



                // Dapper maps columns by name onto TipoNovedad properties and ignores any column
                // without a matching property.
                return dB.Query<TipoNovedad>
                    ("Select * from TipoNovedad"
                    ).ToList();

            }

        }
    }
}
