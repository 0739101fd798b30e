/*
 * Keeps ProcesoArchivoDespacho rows, which share their ID with a row in the Proceso table.
 * Insertar makes sure the Proceso row exists, creating it through ProcesoDA when needed, and then
 * inserts the child row under that same ID. Modificar updates the child's state and file and the
 * parent's last-event date. Eliminar passes only the ID to ProcesoDA.Eliminar. Seleccionar filters
 * through a stored procedure.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.LanviTix.Modelo.Model;
namespace Privenex.LanviTix.Datos.DA
{
    public static class ProcesoArchivoDespachoDA
    {
        
        public static List<ProcesoArchivoDespacho> Seleccionar(List<int> EstadosProcesoArchivoDespachoID = null, int? ArchivoDespachoID = null)
        {
            string estados = null;
            // A list such as [2, 5, 7] is sent as the text "2,5,7". A null list and an empty list
            // both send null.
            if (EstadosProcesoArchivoDespachoID != null && EstadosProcesoArchivoDespachoID.Count > 0)
            {
                estados = string.Join<int>(",", EstadosProcesoArchivoDespachoID);
            }
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                return db.Query<ProcesoArchivoDespacho>("ProcesoArchivoDespachoDA_Seleccionar", new { ArchivoDespachoID, EstadosProcesoArchivoDespachoID = estados }, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        public static int Insertar(ProcesoArchivoDespacho ProcesoArchivoDespacho)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // If no Proceso row has this ID, one is built from the dates, Terminal and
                // GrupoID, and its returned ID replaces the given one. For example, ID 0 with a
                // new Proceso 42 stores the child as 42 and returns 42. The argument's ID is not
                // changed, so callers must use the return value.
                var existeProceso = db.Query<int>("select count(*) from Proceso where ID = @ID", new { ProcesoArchivoDespacho.ID }).FirstOrDefault();
                var id = ProcesoArchivoDespacho.ID;
                if (existeProceso == 0)
                {
                    var proceso = new Proceso();
                    proceso.FechaCreado = ProcesoArchivoDespacho.FechaCreado;
                    proceso.FechaUltimoEvento = ProcesoArchivoDespacho.FechaUltimoEvento;
                    proceso.Terminal = ProcesoArchivoDespacho.Terminal;
                    proceso.GrupoID = ProcesoArchivoDespacho.GrupoID;
                    id = ProcesoDA.Insertar(proceso);
                }
                db.Query("Insert into ProcesoArchivoDespacho(ID,EstadoProcesoArchivoDespachoID,ArchivoDespachoID)values(@ID, @EstadoProcesoArchivoDespachoID,@ArchivoDespachoID);", new { ID = id, ProcesoArchivoDespacho.EstadoProcesoArchivoDespachoID,ProcesoArchivoDespacho.ArchivoDespachoID });
                return id;
            }
        }
        public static void Modificar(ProcesoArchivoDespacho ProcesoArchivoDespacho)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                db.Query("update ProcesoArchivoDespacho set EstadoProcesoArchivoDespachoID = @EstadoProcesoArchivoDespachoID, ArchivoDespachoID = @ArchivoDespachoID where ID = @ID", new { ProcesoArchivoDespacho.ID, ProcesoArchivoDespacho.EstadoProcesoArchivoDespachoID,ProcesoArchivoDespacho.ArchivoDespachoID});
                // Only FechaUltimoEvento is written on the parent Proceso; FechaCreado, Terminal
                // and GrupoID stay as they were inserted.
                db.Query("update Proceso set FechaUltimoEvento = @FechaUltimoEvento where ID = @ID", new { ProcesoArchivoDespacho.ID, ProcesoArchivoDespacho.FechaUltimoEvento });
            }
        }
        public static void Eliminar(ProcesoArchivoDespacho ProcesoArchivoDespacho)
        {
            // Only the ID is set on the Proceso handed to ProcesoDA.Eliminar. No statement in this
            // method targets the ProcesoArchivoDespacho table.
            var procesoProcesoArchivoDespacho = new Proceso();
            procesoProcesoArchivoDespacho.ID = ProcesoArchivoDespacho.ID;
            ProcesoDA.Eliminar(procesoProcesoArchivoDespacho);
        }
    }
}
