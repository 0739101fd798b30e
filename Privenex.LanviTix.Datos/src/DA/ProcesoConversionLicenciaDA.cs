/*
 * Stores ProcesoConversionLicencia rows, which carry the same ID as their Proceso row plus a
 * state, a license conversion and a TokenDespachanteID. Seleccionar filters through a stored
 * procedure by conversion and a comma-joined state list. Insertar creates the parent Proceso when
 * it is missing and then inserts the child under that ID. Modificar rewrites the child's three
 * columns and the parent's last-event date. Eliminar deletes the child row first and then the
 * Proceso row.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.LanviTix.Modelo.Model;
namespace Privenex.LanviTix.Datos.DA
{
    public static class ProcesoConversionLicenciaDA
    {
        
        public static List<ProcesoConversionLicencia> Seleccionar(int? ConversionLicenciaID = null, List<int> EstadosProcesoConversionLicenciaID = null)
        {
            string estados = null;
            // Turns [3, 8] into "3,8" for the stored procedure parameter. A null or empty list
            // leaves estados null.
            if (EstadosProcesoConversionLicenciaID != null && EstadosProcesoConversionLicenciaID.Count > 0)
            {
                estados = string.Join<int>(",", EstadosProcesoConversionLicenciaID);
            }
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                return db.Query<ProcesoConversionLicencia>("ProcesoConversionLicenciaDA_Seleccionar", new { ConversionLicenciaID, EstadosProcesoConversionLicenciaID = estados }, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        public static int Insertar(ProcesoConversionLicencia ProcesoConversionLicencia)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // count(*) returns 0 or more. Zero means a Proceso row is first inserted from
                // FechaCreado, FechaUltimoEvento, Terminal and GrupoID, and the ID that
                // ProcesoDA.Insertar returns becomes the child's ID and the return value. The
                // passed object's ID is not updated.
                var existeProceso = db.Query<int>("select count(*) from Proceso where ID = @ID", new { ProcesoConversionLicencia.ID }).FirstOrDefault();
                var id = ProcesoConversionLicencia.ID;
                if (existeProceso == 0)
                {
                    var proceso = new Proceso();
                    proceso.FechaCreado = ProcesoConversionLicencia.FechaCreado;
                    proceso.FechaUltimoEvento = ProcesoConversionLicencia.FechaUltimoEvento;
                    proceso.Terminal = ProcesoConversionLicencia.Terminal;
                    proceso.GrupoID = ProcesoConversionLicencia.GrupoID;
                    id = ProcesoDA.Insertar(proceso);
                }
                // TokenDespachanteID is inserted along with the state and conversion IDs, and it
                // is the one extra column this process kind carries.
                db.Query("Insert into ProcesoConversionLicencia(ID,EstadoProcesoConversionLicenciaID,ConversionLicenciaID,TokenDespachanteID)values(@ID, @EstadoProcesoConversionLicenciaID,@ConversionLicenciaID,@TokenDespachanteID);", new { ID = id, ProcesoConversionLicencia.EstadoProcesoConversionLicenciaID,ProcesoConversionLicencia.ConversionLicenciaID,ProcesoConversionLicencia.TokenDespachanteID });
                return id;
            }
        }
        public static void Modificar(ProcesoConversionLicencia ProcesoConversionLicencia)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // All three child columns are overwritten from the argument, including
                // TokenDespachanteID. The Proceso row only gets its FechaUltimoEvento.
                db.Query("update ProcesoConversionLicencia set EstadoProcesoConversionLicenciaID = @EstadoProcesoConversionLicenciaID, ConversionLicenciaID = @ConversionLicenciaID,TokenDespachanteID = @TokenDespachanteID  where ID = @ID", new { ProcesoConversionLicencia.ID, ProcesoConversionLicencia.EstadoProcesoConversionLicenciaID,ProcesoConversionLicencia.ConversionLicenciaID,ProcesoConversionLicencia.TokenDespachanteID});
                db.Query("update Proceso set FechaUltimoEvento = @FechaUltimoEvento where ID = @ID", new { ProcesoConversionLicencia.ID, ProcesoConversionLicencia.FechaUltimoEvento });
            }
        }
        public static void Eliminar(ProcesoConversionLicencia ProcesoConversionLicencia)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The child row is deleted on its own connection, which is disposed before
                // ProcesoDA.Eliminar removes the Proceso row with the same ID. This order means
                // the child row is gone before its parent is deleted.
                db.Query("delete from ProcesoConversionLicencia where ID = @ID", new { ProcesoConversionLicencia.ID });
            }
            var procesoProcesoConversionLicencia = new Proceso();
            procesoProcesoConversionLicencia.ID = ProcesoConversionLicencia.ID;
            ProcesoDA.Eliminar(procesoProcesoConversionLicencia);
        }
    }
}
