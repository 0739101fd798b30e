using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    /// <summary>
    /// Static data-access class for LanviTix_SRG rows; every method opens and disposes
    /// its own connection, with no shared transaction.
    /// </summary>
    public static class Item_Ventajas_SRG_DA
    {
        #region Selecciones
        public static List<LanviTix_SRG> Seleccionar(int? ID = null, string NroItem = null, int? LanviTix_DDTID = null)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                return idb.Query<LanviTix_SRG>("Item_Ventajas_SRG_DA_Seleccionar", new { ID, LanviTix_DDTID, NroItem }, commandType: CommandType.StoredProcedure).ToList();

            }
        }
        #endregion

        #region Inserciones
        public static void Insertar(LanviTix_SRG Rensatix_SRG)
        {
            // Unlike the sub-item insert, this passes null and true as the extra SqlUtils.Insertar
            // arguments.
            SqlUtils.Insertar(Rensatix_SRG, ConnectionString.LanviTix(), null, true);
        }
        #endregion

        #region Eliminaciones

        /// <summary>
        /// Permite eliminar todos los registros que coincida con el parámetro utilizado para hacer la eliminación
        /// </summary>
        public static void EliminarPorDespacho(int DespachoID)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                idb.Query("delete from LanviTix_SRG where LanviTix_DDTID = @DespachoID", new { DespachoID });

            }
        }

        public static void Eliminar(List<int> ID)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The ID list is expanded by Dapper into an IN list; a null list throws before
                // reaching the database.
                idb.Query("delete from LanviTix_SRG where ID in @IDs", new { IDs = ID.ToArray() });

            }
        }
        #endregion

    }
}
