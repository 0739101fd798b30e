/*
 * Reads, inserts, deletes and updates LanviTix_SBT subitem rows belonging to one dispatch,
 * identified by LanviTix_DDTID. Reads go either through a stored procedure with optional filters
 * or through an inline join to LanviTix_ART that yields a flat view per subitem. Writes touch rows
 * by dispatch or by row ID.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.View;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    /// <summary>
    /// Static data-access class for LanviTix_SBT rows; each call opens and disposes its
    /// own connection, so calls share no transaction.
    /// </summary>
    public static class Item_Subitems_SBT_DA
    {
        #region Selecciones

        /// <summary>
        /// Permite seleccionar la lista de Items y SUbitems de un manifiesto
        /// </summary>
        public static List<LanviTix_SBT> Seleccionar(int? ID = null, string NroItem = null, int? LanviTix_DDTID = null)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                // All three filters are sent as named stored procedure parameters even when they
                // are null, and the result is materialized before the connection is disposed.
                return idb.Query<LanviTix_SBT>("Item_Subitems_SBT_DA_Seleccionar", new { ID, LanviTix_DDTID, NroItem }, commandType: CommandType.StoredProcedure).ToList();

            }
        }

        public static List<Items_SubitemsView> SeleccionarItemsSubitems(int LanviTix_DDTID)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The join matches both the dispatch and NART. When ISBT is '0000' the row stands
                // for the article itself, so quantity, statistical quantity, unit FOB and total
                // FOB come from the LanviTix_ART columns. For example, ISBT '0003' takes
                // QSBTUNTDCL instead of QARTUNTDCL.
                return idb.Query<Items_SubitemsView>(@"SELECT LanviTix_ART.ID as LanviTix_ARTID,LanviTix_SBT.IEXT as Codigo, NARTEXT as NroItem,ISBT as NroSubItem, LanviTix_ART.IESPNCE as PosicionArancelaria,CSBTSVL as Sufijos,
CARTUNTDCL as Unidad, CANTIDAD = CASE WHEN LanviTix_SBT.ISBT = '0000' THEN QARTUNTDCL 
           ELSE QSBTUNTDCL END, 
CARTUNTEST as UnidadEstadistica,CantidadEstadistica = CASE WHEN LanviTix_SBT.ISBT = '0000' THEN QARTUNTEST
                       ELSE QSBTUNTEST END,
FobUnitario = CASE WHEN LanviTix_SBT.ISBT = '0000' THEN MARTUNITAR
               ELSE MSBTUNITAR END,
FobTotal = CASE WHEN LanviTix_SBT.ISBT = '0000' THEN MARTFOB 
            ELSE MSBTFOB END

From LanviTix_SBT INNER JOIN LanviTix_ART ON(LanviTix_SBT.LanviTix_DDTID = LanviTix_ART.LanviTix_DDTID
 AND LanviTix_SBT.NART = LanviTix_ART.NART)

where LanviTix_SBT.LanviTix_DDTID = @DespachoID", new { DespachoID = LanviTix_DDTID }).ToList();

            }

        }
        #endregion

        #region Inserciones
        public static void Insertar(LanviTix_SBT Rensatix_SBT)
        {
            SqlUtils.Insertar(Rensatix_SBT, ConnectionString.LanviTix());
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
                // Query is used only to run the delete; its empty result is discarded.
                idb.Query("delete from LanviTix_SBT where LanviTix_DDTID = @DespachoID", new { DespachoID });

            }
        }

        public static void Eliminar(List<int> ID)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Dapper expands the array into one parameter per ID. A null list throws at
                // ToArray.
                idb.Query("delete from LanviTix_SBT where ID in @IDs", new { IDs = ID.ToArray() });

            }
        }
        #endregion

        #region Actualizacion
        public static void ActualizarSufijos(int SubItemID, string Sufijos)
        {
            using (IDbConnection idb = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Only CSBTSVL changes, which SeleccionarItemsSubitems reads back as Sufijos.
                idb.Query("update LanviTix_SBT set CSBTSVL = @Sufijos where ID = @ID", new { ID = SubItemID, Sufijos = Sufijos });


            }

        }
        #endregion


    }
}
