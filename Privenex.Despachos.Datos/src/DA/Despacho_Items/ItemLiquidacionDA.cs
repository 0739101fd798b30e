/*
 * Reads, inserts, updates and deletes Item_Liquidacion records through Dapper, mostly by calling
 * stored procedures, and rolls item totals up into the Despacho table. Each Dapper method opens
 * its own SqlConnection from the DespachosContext connection string and disposes it on return, so
 * those calls share no connection. Actualizar instead goes through the static BaseDatosUtils
 * helper. ActualizarTotalesDespacho is the batch step: it picks pending dispatches, sums their
 * items per obligation type or concept, writes the sums to Despacho and stamps the items it
 * accounted for.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using Dapper;
using System.Configuration;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    /// <summary>
    /// A stateless holder of static data-access methods, so callers need no instance and no set
    /// call order.
    /// </summary>
    public static class ItemLiquidacionDA
    {
        /// <summary>
        /// Returns every row the SeleccionarItemLiquidacion procedure yields for the dispatch and
        /// item numbers, or an empty list when nothing matches. NroItem is a string here, while
        /// Eliminar takes it as an int.
        /// </summary>
        public static List<Item_Liquidacion> Seleccionar(string NroDespacho, string NroItem)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return db.Query<Item_Liquidacion>("SeleccionarItemLiquidacion", new { NroDespacho = NroDespacho, NroItem = NroItem }, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Lists the items the procedure reports as still waiting for transfer to finance. The list
        /// is filled before the connection closes.
        /// </summary>
        public static List<Item_Liquidacion> SeleccionarPendientesTransferirFinanzas()
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return db.Query<Item_Liquidacion>("SeleccionarLiquidacionesItemPendientesTransferirFinanzas", commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Runs inline SQL rather than a procedure. It returns only the CuitDespachante values
        /// whose habilitado column equals '1', and any other value excludes the row.
        /// </summary>
        public static List<string> SeleccionarDespachantesHabilitadosParaProcesarItemLiquidacionesDesdeRensatix_LQA()
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return db.Query<string>("Select CuitDespachante from DespachantesHabilitadosRensatixLQA where habilitado ='1'",  commandType: CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// The procedure's result is never read, since Query is used here only to execute it.
        /// </summary>
        public static void Eliminar(string NroDespacho, int NroItem)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                db.Query("EliminarItemLiquidacion", new { NroDespacho = NroDespacho, NroItem = NroItem }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Copies nine fields of the item into named procedure parameters. The 240-second command
        /// timeout applies to this insert only.
        /// </summary>
        public static void Insertar(Item_Liquidacion ItemLiquidacion)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                db.Query("InsertarItemLiquidacion", new { NroDespacho = ItemLiquidacion.NroDespacho, NroItem = ItemLiquidacion.NroItem, NroLinea = ItemLiquidacion.NroLinea, BaseImponible = ItemLiquidacion.BaseImponible, MotivoGarantia = ItemLiquidacion.MotivoGarantia, MontoConcepto = ItemLiquidacion.MontoConcepto, TipoObligacion = ItemLiquidacion.TipoObligacion, CodigoConcepto = ItemLiquidacion.CodigoConcepto, Coeficiente = ItemLiquidacion.Coeficiente }, commandType: CommandType.StoredProcedure, commandTimeout: 240);
            }
        }


        /// <summary>
        /// Builds the same nine parameters as Insertar but runs them through BaseDatosUtils instead
        /// of Dapper.
        /// </summary>
        public static void Actualizar(Item_Liquidacion ItemLiquidacion)
        {

            List<SqlParameter> parameters = new List<SqlParameter>();

            parameters.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = ItemLiquidacion.NroDespacho, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "NroItem", Value = ItemLiquidacion.NroItem, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "NroLinea", Value = ItemLiquidacion.NroLinea, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "BaseImponible", Value = ItemLiquidacion.BaseImponible, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "MotivoGarantia", Value = ItemLiquidacion.MotivoGarantia, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "MontoConcepto", Value = ItemLiquidacion.MontoConcepto, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "TipoObligacion", Value = ItemLiquidacion.TipoObligacion, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "CodigoConcepto", Value = ItemLiquidacion.CodigoConcepto, Direction = System.Data.ParameterDirection.Input });
            parameters.Add(new SqlParameter() { ParameterName = "Coeficiente", Value = ItemLiquidacion.Coeficiente, Direction = System.Data.ParameterDirection.Input });

            // The helper keeps its connection string in a static property, so it must be set
            // before the call below. Setting it also changes the string for any later code that
            // uses BaseDatosUtils.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;

            BaseDatosUtils.EjecutarStoredProcedure("ActualizarItemLiquidacion", parameters, true);
          
        }

        /// <summary>
        /// Each dispatch list is read fully with ToList before its loop starts, which leaves the
        /// single open connection free for the per-dispatch queries inside the loop.
        /// </summary>
        public static void ActualizarTotalesDespacho()
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                foreach (string NroDespacho in db.Query<string>("SeleccionarLiquidacionesItemPendientesTransferirDespacho", commandType: CommandType.StoredProcedure).ToList())
                {
                    // FirstOrDefault yields null when the procedure returns no row, and a null
                    // total skips the writes below. For example, a result of 1500 for type G sets
                    // TotalGarantizado to 1500 and stamps all G items of that dispatch.
                    double? TotalGarantizadoAnteriorPedido =  db.Query<double?>("CalcularTotalObligacionLiquidacionDespacho", new { NroDespacho = NroDespacho, TipoObligacion = 'G' }, commandType: CommandType.StoredProcedure).FirstOrDefault();

                    if (TotalGarantizadoAnteriorPedido != null)
                    {
                        db.Query("Update Despacho set TotalGarantizado = @TotalGarantizado where NroDespacho = @NroDespacho", new { TotalGarantizado = TotalGarantizadoAnteriorPedido, NroDespacho = NroDespacho });
                        // getdate() stamps the database server's clock time, not the caller's.
                        db.Query("Update Item_Liquidacion set TransferidoDespacho = getdate() where NroDespacho = @NroDespacho and TipoObligacion = @TipoObligacion", new { NroDespacho = NroDespacho, TipoObligacion = "G" });
                    }

                    // For type P only the items are stamped, and no Despacho column receives this
                    // total.
                    double? TotalGarantizadoPedido = db.Query<double?>("CalcularTotalObligacionLiquidacionDespacho", new { NroDespacho = NroDespacho, TipoObligacion = 'P' }, commandType: CommandType.StoredProcedure).FirstOrDefault();

                    if (TotalGarantizadoPedido != null)
                    {
                        db.Query("Update Item_Liquidacion set TransferidoDespacho = getdate() where NroDespacho = @NroDespacho and TipoObligacion = @TipoObligacion", new { NroDespacho = NroDespacho, TipoObligacion = "P" });
                    }

                    double? TotalFactoria = db.Query<double?>("CalcularTotalObligacionLiquidacionDespacho", new { NroDespacho = NroDespacho, TipoObligacion = 'F' }, commandType: CommandType.StoredProcedure).FirstOrDefault();

                    // A null total skips both writes, so TotalFactoria keeps its previous value
                    // and the F items stay unstamped.
                    if (TotalFactoria != null)
                    {
                        db.Query("Update Despacho set TotalFactoria = @TotalFactoria where NroDespacho = @NroDespacho", new { TotalFactoria = TotalFactoria, NroDespacho = NroDespacho });
                        db.Query("Update Item_Liquidacion set TransferidoDespacho = getdate() where NroDespacho = @NroDespacho and TipoObligacion = @TipoObligacion", new { NroDespacho = NroDespacho, TipoObligacion = "F" });
                    }
                }

                // A second pass groups by concept code rather than obligation type. It uses its
                // own pending list and the separate TransferidoDespachoConcepto stamp.
                foreach (string NroDespacho in db.Query<string>("SeleccionarLiquidacionesItemPendientesTransferirDespachoConcepto", commandType: CommandType.StoredProcedure).ToList())
                {
                    double? TotalConcepto039 = db.Query<double?>("CalcularTotalConceptoLiquidacionDespacho", new { NroDespacho = NroDespacho, CodigoConcepto = "039", }, commandType: CommandType.StoredProcedure).FirstOrDefault();

                    // Only concept 039 is summed. Its total is written to
                    // TotalLiquidacionConcepto039 before its items are stamped.
                    if (TotalConcepto039 != null)
                    {
                        db.Query("Update Despacho set TotalLiquidacionConcepto039 = @TotalLiquidacionConcepto039 where NroDespacho = @NroDespacho", new { TotalLiquidacionConcepto039 = TotalConcepto039, NroDespacho = NroDespacho });
                        db.Query("Update Item_Liquidacion set TransferidoDespachoConcepto = getdate() where NroDespacho = @NroDespacho and CodigoConcepto = @CodigoConcepto", new { NroDespacho = NroDespacho, CodigoConcepto = "039" });
                    }

                }
            }
        }
    }
}
