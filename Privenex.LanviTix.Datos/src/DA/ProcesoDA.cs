/*
 * Holds the Proceso table operations that the process-kind classes build on. Insert and delete go
 * through SqlUtils, and SeleccionarUltimo finds the highest-ID process linked to a given
 * DespachoID.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    public static class ProcesoDA
    {
        public static Proceso SeleccionarUltimo(int DespachoID)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Joins ProcesoDespacho on the shared ID and keeps the top row by Proceso.ID for
                // that LanviTix_DDTID. FirstOrDefault returns null when no process matches.
                return db.Query<Proceso>("Select top 1 * from Proceso join ProcesoDespacho on ProcesoDespacho.ID = Proceso.ID where ProcesoDespacho.LanviTix_DDTID = @DespachoID order by Proceso.ID desc", new { DespachoID }).FirstOrDefault();
            }
        }
        public static int Insertar(Proceso Proceso)
        {
            return SqlUtils.Insertar(Proceso, ConnectionString.LanviTix());
        }

        public static void Eliminar(Proceso Proceso)
        {
            SqlUtils.Eliminar(Proceso, ConnectionString.LanviTix());
        }
    }
}
