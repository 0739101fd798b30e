/*
 * Manages ProcesoAvisoCarga rows, each tied by a shared ID to a Proceso row. Reads go through a
 * stored procedure with a load-notice filter and a comma-joined state list, or through a direct
 * query for rows still without a Resultado. Insertar creates the parent Proceso through ProcesoDA
 * when it is absent before inserting the child. Modificar updates both tables, and Eliminar
 * delegates to ProcesoDA.Eliminar with just the ID.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.LanviTix.Modelo.Model;
namespace Privenex.LanviTix.Datos.DA
{
    public static class ProcesoAvisoCargaDA
    {
        
        public static List<ProcesoAvisoCarga> Seleccionar(int? AvisoCargaID = null, List<int> EstadosID = null)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                string estadosIDs = null;
                // The state IDs are joined as text, so [1, 4] is sent as "1,4". A null or empty
                // list sends null instead.
                if (EstadosID != null && EstadosID.Count > 0)
                {
                    estadosIDs = string.Join<int>(",", EstadosID);
                }
                return db.Query<ProcesoAvisoCarga>("ProcesoAvisoCargaDA_Seleccionar", new { AvisoCargaID, EstadosID = estadosIDs }, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        
        public static List<ProcesoAvisoCarga> SeleccionarPendientes()
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Pending means Resultado is null, and the newest IDs come first. With select *,
                // columns are mapped onto ProcesoAvisoCarga by name.
                return db.Query<ProcesoAvisoCarga>("Select * from ProcesoAvisoCarga where Resultado is null order by ID desc").ToList();
            }
        }
        public static int Insertar(ProcesoAvisoCarga ProcesoAvisoCarga)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // An existing Proceso ID is reused as is. For example, ID 17 with a Proceso row 17
                // inserts the child as 17 and leaves Proceso unchanged. Otherwise a new Proceso is
                // inserted and its ID is both used for the child and returned.
                var existeProceso = db.Query<int>("select count(*) from Proceso where ID = @ID", new { ProcesoAvisoCarga.ID }).FirstOrDefault();
                var id = ProcesoAvisoCarga.ID;
                if (existeProceso == 0)
                {
                    var proceso = new Proceso();
                    proceso.FechaCreado = ProcesoAvisoCarga.FechaCreado;
                    proceso.FechaUltimoEvento = ProcesoAvisoCarga.FechaUltimoEvento;
                    proceso.Terminal = ProcesoAvisoCarga.Terminal;
                    proceso.GrupoID = ProcesoAvisoCarga.GrupoID;
                    id = ProcesoDA.Insertar(proceso);
                }
                db.Query("Insert into ProcesoAvisoCarga(ID,EstadoProcesoAvisoCargaID,AvisoCargaID)values(@ID, @EstadoProcesoAvisoCargaID,@AvisoCargaID);", new { ID = id, ProcesoAvisoCarga.EstadoProcesoAvisoCargaID,ProcesoAvisoCarga.AvisoCargaID });
                return id;
            }
        }
        public static void Modificar(ProcesoAvisoCarga ProcesoAvisoCarga)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                db.Query("update ProcesoAvisoCarga set EstadoProcesoAvisoCargaID = @EstadoProcesoAvisoCargaID, AvisoCargaID = @AvisoCargaID where ID = @ID", new { ProcesoAvisoCarga.ID, ProcesoAvisoCarga.EstadoProcesoAvisoCargaID,ProcesoAvisoCarga.AvisoCargaID});
                // The parent's FechaUltimoEvento is updated in a second statement on the same
                // connection, with no transaction linking it to the first.
                db.Query("update Proceso set FechaUltimoEvento = @FechaUltimoEvento where ID = @ID", new { ProcesoAvisoCarga.ID, ProcesoAvisoCarga.FechaUltimoEvento });
            }
        }
        public static void Eliminar(ProcesoAvisoCarga ProcesoAvisoCarga)
        {
            // Only the ID is copied into the Proceso passed on, because ProcesoDA.Eliminar
            // receives nothing else from here.
            var procesoProcesoAvisoCarga = new Proceso();
            procesoProcesoAvisoCarga.ID = ProcesoAvisoCarga.ID;
            ProcesoDA.Eliminar(procesoProcesoAvisoCarga);
        }
    }
}
