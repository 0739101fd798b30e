/*
 * Copies despacho records from the DespachosContext database into the PostRensatixContext
 * database, driven by audit rows that say which records changed.
 * TransferirDespachosPostRensatixWeb reads the pending audit rows through a stored procedure and
 * loads each referenced record with Seleccionar. It stamps the record's FechaUPD with the audit
 * row's change date, hands it to TransferirDespachoPostRensatix, then marks the audit row as
 * transferred. TransferirDespachoPostRensatix turns each listed property into a named input
 * parameter and runs sp_InsertarDespachoDB through BaseDatosUtils, after first setting
 * BaseDatosUtils' static ConnectionString. The insert comes before the audit update, so a failed
 * insert leaves its audit row unmarked.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;

// ReSharper disable once CheckNamespace
namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Holds no state of its own. Every member is static and looks up its connection string in the
    /// application configuration by name on each call. A missing DespachosContext or
    /// PostRensatixContext entry therefore fails with an exception only when a method that needs
    /// that entry runs.
    /// </summary>
    public static class Despacho_TransferenciaPostRensatixDA
    {
        /// <summary>
        /// Copies each despacho that has pending audit rows from the DespachosContext database to
        /// the PostRensatixContext database. After each copy, the matching audit rows get a
        /// FechaTransferidoPostRensatix timestamp. Rows are processed one by one, with no transaction
        /// spanning the steps.
        /// </summary>
        public static void TransferirDespachosPostRensatixWeb()
        {
            // This connection serves only the pending-audit query and the audit updates. It is
            // handed to Dapper closed, so Dapper opens it for each call and closes it again
            // afterwards. Seleccionar and the transfer open connections of their own, so each
            // record involves separate connections to two databases.
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Holds the number of the audit row handled just before the current one. This is
                // what lets consecutive rows for the same despacho share one transfer.
                string nrodes = string.Empty;

                // The arguments after the procedure name are parameters, transaction, buffered,
                // timeout and command type. Buffered is true, so all pending rows are read before
                // the loop starts, and rows that change while the loop runs are not seen by this
                // call.
                var audits =
                    db.Query<Privenex.Despachos.Modelo.Model.Despacho.Despacho_audits>("SeleccionarPendientesTransferirPostRensatixWeb", null, null, true, null, CommandType.StoredProcedure).ToList();

                

                // The count is of audit rows, not of distinct despachos. Pending rows A, A, B log
                // "(3)" but cause only two transfers.
                LogsUtils.Loguear("Iniciando Transferencia de (" + audits.Count().ToString() + ") Despachos", TipoLogEnum.DEBUG);

                // No exception is caught inside the loop. If a lookup, transfer or update throws,
                // the rows after it are not processed in this call, while rows already marked keep
                // their timestamp.
                foreach (var obj in audits)
                {
                    // A row counts as a repeat only when its number equals the row just before it,
                    // using C#'s ordinal, case-sensitive string comparison. Take rows A(1), A(2),
                    // B(3), A(4) by Change_id: A is transferred for row 1 and row 2 is only
                    // marked. B is transferred for row 3, and A is transferred again for row 4
                    // because B came between.
                    if (obj.NroDespacho != nrodes)
                    {
                        // Reads the record as it stands in the Despacho table now, not as it was
                        // when the audit row was written, so the copy reflects the latest state.
                        var despacho = Despacho_TransferenciaPostRensatixDA.Seleccionar(obj.NroDespacho);

                        // A null result means no Despacho row has this number. Both the transfer
                        // and the audit update are skipped, so this audit row does not get a
                        // FechaTransferidoPostRensatix timestamp from this call.
                        if (despacho != null)
                        {
                            // The FechaUPD sent to the target is the change date of the first
                            // audit row in a run of equal numbers. Later rows in the run are
                            // marked without sending their own FechaCambio. This assignment
                            // replaces any FechaUPD value Seleccionar mapped into the record.
                            despacho.FechaUPD = obj.FechaCambio;
                            // The insert runs before the audit row is marked. If it throws, the
                            // update below is never reached and this row keeps no transfer
                            // timestamp.
                            TransferirDespachoPostRensatix(despacho);

                            // Marks only the audit row with this Change_id, using the database
                            // server's clock through getdate(). Dapper's Query is used for a
                            // statement that returns no rows, so the returned sequence is
                            // discarded. The buffered flag makes the command run right away.
                            db.Query("update Despacho_audits set FechaTransferidoPostRensatix = getdate() where Change_Id = @ID", new { ID = obj.Change_id }, null, true, null, CommandType.Text);
                        }
                    }
                    else
                    {
                        // A repeat row for the same number as the previous row is marked as
                        // transferred with no new lookup or insert, relying on the transfer done
                        // for the first row of the run. This also happens when the first row's
                        // lookup returned null, because nrodes is updated in both branches.
                        db.Query("update Despacho_audits set FechaTransferidoPostRensatix = getdate() where Change_Id = @ID", new { ID = obj.Change_id }, null, true, null, CommandType.Text);
                    }
                    // Assigned after both branches, whether or not a record was found. NroDespacho
                    // must not be null, since ToString is called on it.
                    nrodes = obj.NroDespacho.ToString();
                }

                
                // Written only when the loop finishes without an exception, so a log with the
                // start entry but not this one means the run stopped early.
                LogsUtils.Loguear("Finalizo Transferencia",TipoLogEnum.DEBUG);

            }
        }

        /// <summary>
        /// Looks up one record by its number in the Despacho table of the DespachosContext
        /// database, mapping columns onto DespachoDB properties by name. Returns null when no row
        /// matches. If several rows share the number, the first row the server returns is used, and
        /// no ORDER BY decides which one that is.
        /// </summary>
        public static DespachoDB Seleccionar(string NroDespacho)
        {
            // Opens a fresh connection per call, so a loop over N audit rows with distinct numbers
            // opens N connections here, besides the caller's own connection.
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The number goes in as a parameter rather than being concatenated into the SQL
                // text. Select * reads every column of Despacho. Dapper ignores columns without a
                // matching property, and properties without a column keep their default value.
                return db.Query<DespachoDB>("Select * from Despacho where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho }, null, true, null, CommandType.Text).FirstOrDefault();
            }
        }

        /// <summary>
        /// Sends every field of the record as an input parameter to sp_InsertarDespachoDB in the
        /// PostRensatixContext database. Parameter names must match the procedure's parameter names.
        /// </summary>
        internal static void TransferirDespachoPostRensatix(DespachoDB DespachoDB)
        {
            // Logged before any parameter is built or the procedure runs, so if the insert fails,
            // the last such log entry names the record being sent.
            LogsUtils.Loguear("TransferirDespachoPostRensatix:" + DespachoDB.NroDespacho, TipoLogEnum.DEBUG);
            
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["PostRensatixContext"].ConnectionString))
            {
                // The list is handed to BaseDatosUtils only at the end, so nothing reaches the
                // database while it is being filled.
                List<SqlParameter> lstParams = new List<SqlParameter>();

                // Every parameter is an input with no SqlDbType set, so SqlClient infers each type
                // from the runtime type of its value. NroDespacho, the key Seleccionar searched
                // by, comes first.
                lstParams.Add(new SqlParameter { ParameterName = "NroDespacho", Value = DespachoDB.NroDespacho, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IdentificadorPropio", Value = DespachoDB.IdentificadorPropio, Direction = ParameterDirection.Input });
                // Numeric values such as PesoGuia and CotizacionPagos pass through as stored in
                // the record, with no rounding or conversion here. The procedure's declared
                // parameter types decide how they are stored.
                lstParams.Add(new SqlParameter { ParameterName = "PesoGuia", Value = DespachoDB.PesoGuia, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CotizacionPagos", Value = DespachoDB.CotizacionPagos, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "InscriptoIva", Value = DespachoDB.InscriptoIva, Direction = ParameterDirection.Input });
                // The dates in this group are passed unchanged. When a value is a DateTime,
                // SqlClient infers the DateTime SQL type for it.
                lstParams.Add(new SqlParameter { ParameterName = "FechaLlegadaTransporte", Value = DespachoDB.FechaLlegadaTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaOficializacion", Value = DespachoDB.FechaOficializacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaCierreVenta", Value = DespachoDB.FechaCierreVenta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaCumplido", Value = DespachoDB.FechaCumplido, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimientoDestinacionSuspensiva", Value = DespachoDB.FechaVencimientoDestinacionSuspensiva, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CodigoDeposito", Value = DespachoDB.CodigoDeposito, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CondicionVenta", Value = DespachoDB.CondicionVenta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MatriculaMedioTransporte", Value = DespachoDB.MatriculaMedioTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "PaisMedioTransporte", Value = DespachoDB.PaisMedioTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CodigoPaisOrigenDestino", Value = DespachoDB.CodigoPaisOrigenDestino, Direction = ParameterDirection.Input });
                // The day counts for the suspensive destination travel as separate values. No due
                // date is computed from them here, so FechaVencimientoDestinacionSuspensiva above
                // is sent as read, not derived from these counts.
                lstParams.Add(new SqlParameter { ParameterName = "CantidadDiasAutorizadosDestinacionSuspensiva", Value = DespachoDB.CantidadDiasAutorizadosDestinacionSuspensiva, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CantidadDiasProrrogaDestinacionSuspensiva", Value = DespachoDB.CantidadDiasProrrogaDestinacionSuspensiva, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CodigoTipoProcedimiento", Value = DespachoDB.CodigoTipoProcedimiento, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IdPreDespacho", Value = DespachoDB.IdPreDespacho, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IndicadorAfectacionTransacciones", Value = DespachoDB.IndicadorAfectacionTransacciones, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IndicadorFaltaSobrante", Value = DespachoDB.IndicadorFaltaSobrante, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MotivoDestinacionSuspensiva", Value = DespachoDB.MotivoDestinacionSuspensiva, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MarcaBultos", Value = DespachoDB.MarcaBultos, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MedioTransporte", Value = DespachoDB.MedioTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CuitTransportista", Value = DespachoDB.CuitTransportista, Direction = ParameterDirection.Input });
                // Amounts and their currency codes (DivisaFOB, DivisaFlete, DivisaSeguro below)
                // are sent side by side with no currency conversion. Keep each amount and its
                // currency together when parameters are added or removed.
                lstParams.Add(new SqlParameter { ParameterName = "BaseImponible", Value = DespachoDB.BaseImponible, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoFOB", Value = DespachoDB.MontoFOB, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoFOBTotDol", Value = DespachoDB.MontoFOBTotDol, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoFlete", Value = DespachoDB.MontoFlete, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoSeguro", Value = DespachoDB.MontoSeguro, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CantidadBultos", Value = DespachoDB.CantidadBultos, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "PesoBrutoBultos", Value = DespachoDB.PesoBrutoBultos, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DivisaFOB", Value = DespachoDB.DivisaFOB, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DivisaFlete", Value = DespachoDB.DivisaFlete, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DivisaSeguro", Value = DespachoDB.DivisaSeguro, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NombreImpoExpo", Value = DespachoDB.NombreImpoExpo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CuitImpoExpo", Value = DespachoDB.CuitImpoExpo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CompradorVendedor", Value = DespachoDB.CompradorVendedor, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NroRegManifiesto", Value = DespachoDB.NroRegManifiesto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NroGuia", Value = DespachoDB.NroGuia, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "PuertoCompaniaAerea", Value = DespachoDB.PuertoCompaniaAerea, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TipoImpoExpo", Value = DespachoDB.TipoImpoExpo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EstadoDeclaracion", Value = DespachoDB.EstadoDeclaracion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MotivoAnulacion", Value = DespachoDB.MotivoAnulacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CuitDespachante", Value = DespachoDB.CuitDespachante, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CodigoAduana", Value = DespachoDB.CodigoAduana, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CodigoAduanaOrigenDestino", Value = DespachoDB.CodigoAduanaOrigenDestino, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DocumentoTransporte", Value = DespachoDB.DocumentoTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DeclaracionSumaria", Value = DespachoDB.DeclaracionSumaria, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Destinacion", Value = DespachoDB.Destinacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DJAI", Value = DespachoDB.DJAI, Direction = ParameterDirection.Input });
                // FechaReady and TimeFechaReady travel as two parameters. Nothing here combines
                // them, so the target receives the same split between date and time that the
                // record holds.
                lstParams.Add(new SqlParameter { ParameterName = "FechaReady", Value = DespachoDB.FechaReady, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TimeFechaReady", Value = DespachoDB.TimeFechaReady, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TimeEstado", Value = DespachoDB.TimeEstado, Direction = ParameterDirection.Input });
                // Mostrar, Empresa, Sucursal, Usuario, Demo and Origen are sent as read from the
                // source row. The copy keeps the source's company, branch and user, not anything
                // about the process running the transfer.
                lstParams.Add(new SqlParameter { ParameterName = "Mostrar", Value = DespachoDB.Mostrar, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Empresa", Value = DespachoDB.Empresa, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Sucursal", Value = DespachoDB.Sucursal, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Usuario", Value = DespachoDB.Usuario, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Demo", Value = DespachoDB.Demo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Origen", Value = DespachoDB.Origen, Direction = ParameterDirection.Input });
                // The row timestamps FechaFilaInsertada and FechaFilaActualizada come from the
                // source row. This code sends them as read rather than replacing them with the
                // time of transfer.
                lstParams.Add(new SqlParameter { ParameterName = "FechaFilaInsertada", Value = DespachoDB.FechaFilaInsertada, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFilaActualizada", Value = DespachoDB.FechaFilaActualizada, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Factura", Value = DespachoDB.Factura, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaDigitalizacion", Value = DespachoDB.FechaDigitalizacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NroReferenciaInterna", Value = DespachoDB.NroReferenciaInterna, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaCierrePermisoEmbarque", Value = DespachoDB.FechaCierrePermisoEmbarque, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NumeroLegajo", Value = DespachoDB.NumeroLegajo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NroFactura", Value = DespachoDB.NroFactura, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EtiquetaOneil", Value = DespachoDB.EtiquetaOneil, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NumeroCajaID", Value = DespachoDB.NumeroCajaID, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TramiteID", Value = DespachoDB.TramiteID, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TransporteID", Value = DespachoDB.TransporteID, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EstadoPSADID", Value = DespachoDB.EstadoPSADID, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CuitTransporte", Value = DespachoDB.CuitTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "UnidadServicio", Value = DespachoDB.UnidadServicio, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Facturado", Value = DespachoDB.Facturado, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CantidadPaginas", Value = DespachoDB.CantidadPaginas, Direction = ParameterDirection.Input });

                // Five numbered Desde/Hasta pairs are sent with one parameter per bound. Adding a
                // sixth pair means a new pair of properties, two lines here and two parameters in
                // sp_InsertarDespachoDB.
                lstParams.Add(new SqlParameter { ParameterName = "Familia1Desde", Value = DespachoDB.Familia1Desde, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia1Hasta", Value = DespachoDB.Familia1Hasta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia2Desde", Value = DespachoDB.Familia2Desde, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia2Hasta", Value = DespachoDB.Familia2Hasta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia3Desde", Value = DespachoDB.Familia3Desde, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia3Hasta", Value = DespachoDB.Familia3Hasta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia4Desde", Value = DespachoDB.Familia4Desde, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia4Hasta", Value = DespachoDB.Familia4Hasta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia5Desde", Value = DespachoDB.Familia5Desde, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Familia5Hasta", Value = DespachoDB.Familia5Hasta, Direction = ParameterDirection.Input });

                lstParams.Add(new SqlParameter { ParameterName = "UnidadNegocio", Value = DespachoDB.UnidadNegocio, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaTransferenciaFacturacion", Value = DespachoDB.FechaTransferenciaFacturacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaWsDok", Value = DespachoDB.FechaWsDok, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoAFIP", Value = DespachoDB.FechaEstadoAFIP, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "PdfExiste", Value = DespachoDB.PdfExiste, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaPdfExiste", Value = DespachoDB.FechaPdfExiste, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NroReferenciaDigitalizacion", Value = DespachoDB.NroReferenciaDigitalizacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "ReferenciaDigitalizacion", Value = DespachoDB.ReferenciaDigitalizacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IndicacionLugarFisico", Value = DespachoDB.IndicacionLugarFisico, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CantidadFojas", Value = DespachoDB.CantidadFojas, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Ticket", Value = DespachoDB.Ticket, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "SIGEA", Value = DespachoDB.SIGEA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Canal", Value = DespachoDB.Canal, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "AgenteTransporte", Value = DespachoDB.AgenteTransporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Transporte", Value = DespachoDB.Transporte, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DescripcionCondicionVenta", Value = DespachoDB.DescripcionCondicionVenta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DescripcionDespachante", Value = DespachoDB.DescripcionDespachante, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstado", Value = DespachoDB.FechaEstado, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaArribo", Value = DespachoDB.FechaArribo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimientoTemporal", Value = DespachoDB.FechaVencimientoTemporal, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "AjusteIncluir", Value = DespachoDB.AjusteIncluir, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "AjusteDeducir", Value = DespachoDB.AjusteDeducir, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaDeposito", Value = DespachoDB.FechaDeposito, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoDeposito", Value = DespachoDB.MontoDeposito, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaAfectacion", Value = DespachoDB.FechaAfectacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoAfectado", Value = DespachoDB.MontoAfectado, Direction = ParameterDirection.Input });
                // There is one date per state code, named FechaEstado plus the code. Each is sent
                // on its own, so several can hold values at once, and nothing here uses
                // EstadoDeclaracion to pick among them.
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoOFIC", Value = DespachoDB.FechaEstadoOFIC, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoSALI", Value = DespachoDB.FechaEstadoSALI, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoPRES", Value = DespachoDB.FechaEstadoPRES, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoDENU", Value = DespachoDB.FechaEstadoDENU, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoOBSR", Value = DespachoDB.FechaEstadoOBSR, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoAUTO", Value = DespachoDB.FechaEstadoAUTO, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoBLOQ", Value = DespachoDB.FechaEstadoBLOQ, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoCANC", Value = DespachoDB.FechaEstadoCANC, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoVENC", Value = DespachoDB.FechaEstadoVENC, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEstadoANUL", Value = DespachoDB.FechaEstadoANUL, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimiento", Value = DespachoDB.FechaVencimiento, Direction = ParameterDirection.Input });
                // EstadoPrevio, and CanalPrevio further down, are passed as stored. This method
                // does not compare them with the current EstadoDeclaracion or Canal.
                lstParams.Add(new SqlParameter { ParameterName = "EstadoPrevio", Value = DespachoDB.EstadoPrevio, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EsSALIParcial", Value = DespachoDB.EsSALIParcial, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEmbarque", Value = DespachoDB.FechaEmbarque, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TotalPagado", Value = DespachoDB.TotalPagado, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TotalGarantizado", Value = DespachoDB.TotalGarantizado, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Reintegro", Value = DespachoDB.Reintegro, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Valores", Value = DespachoDB.Valores, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TotalFactoria", Value = DespachoDB.TotalFactoria, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FacturaComercial", Value = DespachoDB.FacturaComercial, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "InsumosImportTemporarDolar", Value = DespachoDB.InsumosImportTemporarDolar, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "InsumosImportConsumoDolar", Value = DespachoDB.InsumosImportConsumoDolar, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaRecepcion", Value = DespachoDB.FechaRecepcion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaEndo", Value = DespachoDB.FechaEndo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaLiberacion", Value = DespachoDB.FechaLiberacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CanalPrevio", Value = DespachoDB.CanalPrevio, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaCambioCanal", Value = DespachoDB.FechaCambioCanal, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaOficializacionPermisoEmbarqueOriginal", Value = DespachoDB.FechaOficializacionPermisoEmbarqueOriginal, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaPresentacionPermisoEmbarqueOriginal", Value = DespachoDB.FechaPresentacionPermisoEmbarqueOriginal, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaPrecumplido", Value = DespachoDB.FechaPrecumplido, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaRegistracionCumplido", Value = DespachoDB.FechaRegistracionCumplido, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaLibramientoCumplido", Value = DespachoDB.FechaLibramientoCumplido, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimientoEmbarque", Value = DespachoDB.FechaVencimientoEmbarque, Direction = ParameterDirection.Input });
                // FechaActualizacionMOA, and TransferidoMOA further down, are copied like any
                // other field. This transfer does not set or change them.
                lstParams.Add(new SqlParameter { ParameterName = "FechaActualizacionMOA", Value = DespachoDB.FechaActualizacionMOA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaActualizacionTipoImpoExpo", Value = DespachoDB.FechaActualizacionTipoImpoExpo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EstadoReintegro", Value = DespachoDB.EstadoReintegro, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaCreacionDevolucion", Value = DespachoDB.FechaCreacionDevolucion, Direction = ParameterDirection.Input });
                // Blocking periods come as Inicio/Fin pairs, one pair per block code. Each bound
                // is sent on its own, so a period with a start and no end is passed exactly as the
                // record holds it.
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoPRES", Value = DespachoDB.FechaInicioBloqueoPRES, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoPRES", Value = DespachoDB.FechaFinBloqueoPRES, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoOPFI", Value = DespachoDB.FechaInicioBloqueoOPFI, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoOPFI", Value = DespachoDB.FechaFinBloqueoOPFI, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoNDFC", Value = DespachoDB.FechaInicioBloqueoNDFC, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoNDFC", Value = DespachoDB.FechaFinBloqueoNDFC, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoOTRO", Value = DespachoDB.FechaInicioBloqueoOTRO, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoOTRO", Value = DespachoDB.FechaFinBloqueoOTRO, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoDENU", Value = DespachoDB.FechaInicioBloqueoDENU, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoDENU", Value = DespachoDB.FechaFinBloqueoDENU, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoCIPE", Value = DespachoDB.FechaInicioBloqueoCIPE, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoCIPE", Value = DespachoDB.FechaFinBloqueoCIPE, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoNDRR", Value = DespachoDB.FechaInicioBloqueoNDRR, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoNDRR", Value = DespachoDB.FechaFinBloqueoNDRR, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBBDD", Value = DespachoDB.FechaInicioBloqueoBBDD, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBBDD", Value = DespachoDB.FechaFinBloqueoBBDD, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoR325", Value = DespachoDB.FechaInicioBloqueoR325, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoR325", Value = DespachoDB.FechaFinBloqueoR325, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoDIGI", Value = DespachoDB.FechaInicioBloqueoDIGI, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoDIGI", Value = DespachoDB.FechaFinBloqueoDIGI, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoAUTO", Value = DespachoDB.FechaInicioBloqueoAUTO, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoAUTO", Value = DespachoDB.FechaFinBloqueoAUTO, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DecretoFC", Value = DespachoDB.DecretoFC, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DecretoRR", Value = DespachoDB.DecretoRR, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Res15002", Value = DespachoDB.Res15002, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Cierre", Value = DespachoDB.Cierre, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DigLegajo", Value = DespachoDB.DigLegajo, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "BloqAutoReintegros", Value = DespachoDB.BloqAutoReintegros, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaPagoDevolucion", Value = DespachoDB.FechaPagoDevolucion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaAutorizacionReintegro", Value = DespachoDB.FechaAutorizacionReintegro, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaAutorizacionRetiro", Value = DespachoDB.FechaAutorizacionRetiro, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TotalLiquidacionConcepto039", Value = DespachoDB.TotalLiquidacionConcepto039, Direction = ParameterDirection.Input });
                // InformacionComplementaria_NroReferenciaInterna is a different property from
                // NroReferenciaInterna earlier in the list. Both are sent, each under its own
                // parameter name.
                lstParams.Add(new SqlParameter { ParameterName = "InformacionComplementaria_NroReferenciaInterna", Value = DespachoDB.InformacionComplementaria_NroReferenciaInterna, Direction = ParameterDirection.Input });
                // The TLR1_ values parallel CantidadBultos, MontoFOBTotDol, FechaOficializacion
                // and FechaVencimientoDestinacionSuspensiva sent earlier, but they are separate
                // properties. This method copies both sets without comparing them.
                lstParams.Add(new SqlParameter { ParameterName = "TLR1_CantidadBultos", Value = DespachoDB.TLR1_CantidadBultos, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TLR1_MontoFOBTotDol", Value = DespachoDB.TLR1_MontoFOBTotDol, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TLR1_FechaOficializacion", Value = DespachoDB.TLR1_FechaOficializacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TLR1_FechaVencimientoDestinacionSuspensiva", Value = DespachoDB.TLR1_FechaVencimientoDestinacionSuspensiva, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaTransferidaInformacionTLR1", Value = DespachoDB.FechaTransferidaInformacionTLR1, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "Documentos_NroDeclaracionTLR1", Value = DespachoDB.Documentos_NroDeclaracionTLR1, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NrosBoleta", Value = DespachoDB.NrosBoleta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EstadoGeneradorPDFSydelia", Value = DespachoDB.EstadoGeneradorPDFSydelia, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaSubidaPDFSydelia", Value = DespachoDB.FechaSubidaPDFSydelia, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MensajeGeneradorPDFSydelia", Value = DespachoDB.MensajeGeneradorPDFSydelia, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "NroTicketPDFSydelia", Value = DespachoDB.NroTicketPDFSydelia, Direction = ParameterDirection.Input });
                // ListaDocumentosDespacho and ListaDocumentosItemsDespacho are single values on
                // the record and are sent as one parameter each, with no splitting into items
                // here.
                lstParams.Add(new SqlParameter { ParameterName = "ListaDocumentosDespacho", Value = DespachoDB.ListaDocumentosDespacho, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "ListaDocumentosItemsDespacho", Value = DespachoDB.ListaDocumentosItemsDespacho, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFacturacion", Value = DespachoDB.FechaFacturacion, Direction = ParameterDirection.Input });
                // This is a second run of Inicio/Fin pairs, keyed by BI codes. Adding a code means
                // two properties, two lines in this list and two parameters in
                // sp_InsertarDespachoDB. Leaving out one of the pair sends only half of the
                // period.
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI05", Value = DespachoDB.FechaInicioBloqueoBI05, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI05", Value = DespachoDB.FechaFinBloqueoBI05, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI11", Value = DespachoDB.FechaInicioBloqueoBI11, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI11", Value = DespachoDB.FechaFinBloqueoBI11, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI15", Value = DespachoDB.FechaInicioBloqueoBI15, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI15", Value = DespachoDB.FechaFinBloqueoBI15, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI17", Value = DespachoDB.FechaInicioBloqueoBI17, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI17", Value = DespachoDB.FechaFinBloqueoBI17, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI18", Value = DespachoDB.FechaInicioBloqueoBI18, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI18", Value = DespachoDB.FechaFinBloqueoBI18, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI20", Value = DespachoDB.FechaInicioBloqueoBI20, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI20", Value = DespachoDB.FechaFinBloqueoBI20, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI30", Value = DespachoDB.FechaInicioBloqueoBI30, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI30", Value = DespachoDB.FechaFinBloqueoBI30, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI31", Value = DespachoDB.FechaInicioBloqueoBI31, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI31", Value = DespachoDB.FechaFinBloqueoBI31, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI32", Value = DespachoDB.FechaInicioBloqueoBI32, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI32", Value = DespachoDB.FechaFinBloqueoBI32, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI33", Value = DespachoDB.FechaInicioBloqueoBI33, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI33", Value = DespachoDB.FechaFinBloqueoBI33, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI34", Value = DespachoDB.FechaInicioBloqueoBI34, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI34", Value = DespachoDB.FechaFinBloqueoBI34, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI38", Value = DespachoDB.FechaInicioBloqueoBI38, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI38", Value = DespachoDB.FechaFinBloqueoBI38, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI39", Value = DespachoDB.FechaInicioBloqueoBI39, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI39", Value = DespachoDB.FechaFinBloqueoBI39, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI41", Value = DespachoDB.FechaInicioBloqueoBI41, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI41", Value = DespachoDB.FechaFinBloqueoBI41, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI48", Value = DespachoDB.FechaInicioBloqueoBI48, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI48", Value = DespachoDB.FechaFinBloqueoBI48, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaInicioBloqueoBI55", Value = DespachoDB.FechaInicioBloqueoBI55, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaFinBloqueoBI55", Value = DespachoDB.FechaFinBloqueoBI55, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TransferidoMOA", Value = DespachoDB.TransferidoMOA, Direction = ParameterDirection.Input });
                // HoraOficializacion is a separate value from FechaOficializacion near the top of
                // the list, and this code builds neither from the other.
                lstParams.Add(new SqlParameter { ParameterName = "HoraOficializacion", Value = DespachoDB.HoraOficializacion, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaAltaSeguimiento", Value = DespachoDB.FechaAltaSeguimiento, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DeclaracionCancelar", Value = DespachoDB.DeclaracionCancelar, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EstadoDeclaracionCancelar", Value = DespachoDB.EstadoDeclaracionCancelar, Direction = ParameterDirection.Input });
                // Vencimiendo is the spelling of both the property and the parameter name.
                // Renaming the property breaks compilation here, and renaming only the parameter
                // string breaks the match with sp_InsertarDespachoDB.
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimiendoSYDELIA", Value = DespachoDB.FechaVencimiendoSYDELIA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimientoDJCP", Value = DespachoDB.FechaVencimientoDJCP, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimiendoLA", Value = DespachoDB.FechaVencimiendoLA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaModificadoVencSYDELIA", Value = DespachoDB.FechaModificadoVencSYDELIA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaModificadoVencDJCP", Value = DespachoDB.FechaModificadoVencDJCP, Direction = ParameterDirection.Input });
                // The Anterior fields carry earlier due dates next to the current ones. This
                // method sends both without deciding which is newer.
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimientoAnterior", Value = DespachoDB.FechaVencimientoAnterior, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaModificadoVencimiento", Value = DespachoDB.FechaModificadoVencimiento, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimiendoSYDELIAAnterior", Value = DespachoDB.FechaVencimiendoSYDELIAAnterior, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaVencimientoDJCPAnterior", Value = DespachoDB.FechaVencimientoDJCPAnterior, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaModificadoVencLA", Value = DespachoDB.FechaModificadoVencLA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MontoCIFDol", Value = DespachoDB.MontoCIFDol, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaCotizacionDiv", Value = DespachoDB.FechaCotizacionDiv, Direction = ParameterDirection.Input });
                // The Prorroga and Sydelia SolicitudContacto groups are sent field by field. This
                // code requires no field in a group to be present together with the others.
                lstParams.Add(new SqlParameter { ParameterName = "TramiteProrrogaSolicitudContacto", Value = DespachoDB.TramiteProrrogaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "EstadoProrrogaSolicitudContacto", Value = DespachoDB.EstadoProrrogaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "ObservacionesProrrogaSolicitudContacto", Value = DespachoDB.ObservacionesProrrogaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "TramiteSydeliaSolicitudContacto", Value = DespachoDB.TramiteSydeliaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "CUDAPSydeliaSolicitudContacto", Value = DespachoDB.CUDAPSydeliaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "ObservacionesSydeliaSolicitudContacto", Value = DespachoDB.ObservacionesSydeliaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "MensajeSydeliaSolicitudContacto", Value = DespachoDB.MensajeSydeliaSolicitudContacto, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "AnexarComprobanteSydeliaSolicitudContacto", Value = DespachoDB.AnexarComprobanteSydeliaSolicitudContacto, Direction = ParameterDirection.Input });
                // fechacierrevta is a separate property from FechaCierreVenta at the top of the
                // list. Both are sent, each under its own parameter name.
                lstParams.Add(new SqlParameter { ParameterName = "fechacierrevta", Value = DespachoDB.fechacierrevta, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "SIMI", Value = DespachoDB.SIMI, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DatoComprador", Value = DespachoDB.DatoComprador, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "DiasVtoSYDELIA", Value = DespachoDB.DiasVtoSYDELIA, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "PaisDestinoProcedencia", Value = DespachoDB.PaisDestinoProcedencia, Direction = ParameterDirection.Input });
                // FechaUPD here is the audit row's FechaCambio, which
                // TransferirDespachosPostRensatixWeb assigned just before the call, not a value
                // loaded from the Despacho table. A caller elsewhere would send whatever FechaUPD
                // it left on the record.
                lstParams.Add(new SqlParameter { ParameterName = "FechaUPD", Value = DespachoDB.FechaUPD, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaOficializacionDeclaracionCancelar", Value = DespachoDB.FechaOficializacionDeclaracionCancelar, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IndicadorBcra", Value = DespachoDB.IndicadorBcra, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "FechaBcra", Value = DespachoDB.FechaBcra, Direction = ParameterDirection.Input });
                lstParams.Add(new SqlParameter { ParameterName = "IndicadorSYDELIA", Value = DespachoDB.IndicadorSYDELIA, Direction = ParameterDirection.Input });
                // This is the last parameter. Any DespachoDB property not listed in these lines is
                // not sent at all, even if Seleccionar filled it from a Despacho column.
                lstParams.Add(new SqlParameter { ParameterName = "FechaMLC", Value = DespachoDB.FechaMLC, Direction = ParameterDirection.Input });

                // BaseDatosUtils keeps its connection string in a static member shared by every
                // caller in the process. It is set here to the PostRensatixContext string
                // immediately before the procedure runs.
                BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["PostRensatixContext"].ConnectionString;
                // The procedure runs once per record, with true passed as the third argument, and
                // nothing it returns is read. This method has no catch, so an exception that
                // reaches this call goes back to the caller, which then skips marking the audit
                // row.
                BaseDatosUtils.EjecutarStoredProcedure("sp_InsertarDespachoDB", lstParams, true);
            }
        }
    }
}
