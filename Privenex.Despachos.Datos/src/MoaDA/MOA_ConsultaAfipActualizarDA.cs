/*
 * Records AFIP query requests in the MOA database and counts the ones not yet processed.
 */
using Privenex.Despachos.Modelo.MOA;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using GarneRen.General.BaseDatos.SQL;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_ConsultaAfipActualizarDA
    {
        public static void Insertar(MOA_ConsultaAfipActualizar MOA_ConsultaAfipActualizar)
        {
            // Insertion is handed to SqlUtils along with the MOA connection string.
            SqlUtils.Insertar(MOA_ConsultaAfipActualizar, ConnectionString.MOA());
        }

        public static int CantidadPendientesActualizar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection con = new SqlConnection(ConnectionString.MOA()))
            {
                // Dapper expands each list into one parameter per element, so an empty list
                // matches no rows and the count is 0. Only rows with Procesado = 0 and the
                // deposits-and-balances query type are counted.
                return con.Query<int>("Select count(*) from MOA_ConsultaAfipActualizar where CuitDespachante in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo and Procesado = 0 and TipoConsultaAFIP = 'DEPOSITOS_Y_AFECTACIONES_SALDOS_A_LA_FECHA'", new { CuitsDespachantes, CuitsImpoExpo }).FirstOrDefault();
            }
        }
    }
}
