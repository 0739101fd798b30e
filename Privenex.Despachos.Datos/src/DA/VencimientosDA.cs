/*
 * Writes and reads Vencimientos records keyed by despatch number, item and subitem, and copies
 * records into Vencimientos_Caratula. Insertar and Modificar hand the object to a shared SQL
 * helper and log failures instead of throwing. The other methods use Dapper directly, each with
 * its own connection.
 */
using Privenex.Despachos.Modelo.Model;
using GarneRen.General;
using System;
using System.Collections.Generic;
using System.Linq;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
namespace Privenex.Despachos.Datos.DA
{
    public static class VencimientosDA
    {
        public static void Insertar(Vencimientos Vencimientos)
        {
            try
            {
                GarneRen.General.BaseDatos.SQL.SqlUtils.Insertar(
                    Vencimientos, ConnectionString.Despachos());
            }
            catch (Exception ex)
            {
                // The exception is logged with its message and full text but not rethrown, so the
                // caller gets no sign that the insert failed.
                GarneRen.General.LogsUtils.Loguear(
                                      ex.Message,
                                      GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error
                                      , ex.ToString());
            }
        }
        public static void Modificar(Vencimientos Vencimientos)
        {
            try
            {
                GarneRen.General.BaseDatos.SQL.SqlUtils.Modificar(
                    Vencimientos, ConnectionString.Despachos());
            }
            catch (Exception ex)
            {

                // As in Insertar, a failed update is only logged, and the caller continues
                // unaware.
                GarneRen.General.LogsUtils.Loguear(
                                      ex.Message,
                                      GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error
                                      , ex.ToString());
            }
        }

        /// <summary>
        /// Returns the record for one despatch, item and subitem, or null when none matches. If
        /// several rows match, the first one returned is used.
        /// </summary>
        public static Vencimientos Seleccionar(string NroDespacho, int NroItem, int NroSubitem)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<Vencimientos>("Select * from Vencimientos where NroDespacho = @NroDespacho and NroItem = @NroItem and NroSubitem = @NroSubitem",
                new
                {
                    NroDespacho = NroDespacho,
                    NroItem = NroItem,
                    NroSubitem = NroSubitem
                }).FirstOrDefault();
            }
        }

        public static List<Vencimientos> SeleccionarPendientes()
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                // Runs the stored procedure with a 500-second timeout and buffers all rows into a
                // list.
                return Connection.Query<Vencimientos>(
                    "SP_GetVencimientosPendientesTotalizarCaratulas", commandTimeout: 500,
                    commandType: CommandType.StoredProcedure
                    ).ToList();
            }
        }

        /// <summary>
        /// For each record, inserts one Vencimientos_Caratula row and then sets FechaTransferido to
        /// the server's current time. The statements run one at a time with no transaction, so an
        /// exception stops the loop after earlier records are already written. An empty list does
        /// nothing.
        /// </summary>
        public static void InsertarTotalesPorCaratula(List<Vencimientos> vencimientos)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                foreach (var vencimiento in vencimientos)
                {
                    Connection.Execute("insert into [Vencimientos_Caratula](NroDespacho, FechaOficializacion, FechaVencimiento, Estado, Disponible, Declarado, VencimientoSYDELIA, VencimientoLA, VencimientoDJCP) " +
                    "values (@NroDespacho, @FechaOficializacion, @FechaVencimiento, @Estado, @Disponible, @Declarado, @VencimientoSYDELIA, @VencimientoLA, @VencimientoDJCP)",
                    new
                    {
                        NroDespacho = vencimiento.NroDespacho,
                        FechaOficializacion = vencimiento.FechaOficializacion,
                        FechaVencimiento = vencimiento.FechaVencimiento,
                        Estado = vencimiento.Estado,
                        Disponible = vencimiento.Disponible,
                        Declarado = vencimiento.Declarado,
                        VencimientoSYDELIA = vencimiento.VencimientoSYDELIA,
                        VencimientoLA = vencimiento.VencimientoLA,
                        VencimientoDJCP = vencimiento.VencimientoDJCP
                    }, commandTimeout: 60, commandType: CommandType.Text);
                    // Matches on NroDespacho only, so every Vencimientos row of that despatch is
                    // stamped, not just this item and subitem.
                    Connection.Execute("Update Vencimientos set FechaTransferido = getdate() where NroDespacho = @NroDespacho", new
                    {
                        NroDespacho = vencimiento.NroDespacho
                    }, commandTimeout: 60, commandType: CommandType.Text);
                }
            }
        }
    }
}
