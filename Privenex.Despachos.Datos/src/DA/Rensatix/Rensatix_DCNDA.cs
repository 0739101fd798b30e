/*
 * Turns raw Rensatix_DCN rows into Item_Cancelaciones records grouped by dispatch number; Insertar
 * stores single raw rows through a new DespachosContext. The dispatch numbers come from the stored
 * procedure SeleccionarCancelacionesPendientesTransferir. Dapper commands and per-item Entity
 * Framework contexts share one open connection and one transaction per number, so their writes
 * commit or roll back together.
 */
using System;
using System.Linq;
using Privenex.Despachos.Modelo.Model.Rensatix;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Dapper;
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
   public static class Rensatix_DCNDA
    {
        public static void Insertar(Rensatix_DCN Rensatix_DCN)
        {
            using (DespachosContext db = new DespachosContext())
            {
                db.Rensatix_DCN.Add(Rensatix_DCN);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Rebuilds the cancellation items of each pending dispatch number from all its raw rows,
        /// then marks those rows transferred, in one transaction per dispatch number.
        /// </summary>
        public static void ActualizarPendientes()
        {
            // The connection string is read by the name DespachosContext. The connection is opened
            // explicitly because BeginTransaction needs it open and the contexts below are handed
            // this same connection.
            using (SqlConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                db.Open();
                // Every number is listed before any transaction begins.
                var despachos = db.Query<string>("SeleccionarCancelacionesPendientesTransferir", commandType: CommandType.StoredProcedure).ToList();

                foreach (var despacho in despachos)
                {

                    // Null or empty numbers are skipped without deleting or stamping anything. A
                    // number made only of spaces is not empty and is processed.
                    if (despacho!=null && despacho!="")
                    {
                        

                        // Existing items are deleted first, so the rebuild replaces them instead
                        // of duplicating them. This step, the inserts and the marking run in one
                        // transaction, which is rolled back (when it is disposed) unless all succeed.
                        using var tran = db.BeginTransaction();
                        db.Query("delete from Item_Cancelaciones where NroDespacho = @NroDespacho", new { NroDespacho = despacho }, tran, commandType: null,
                            buffered: true, commandTimeout: null);

                        // Reading inside the transaction after the delete means rows stamped in
                        // earlier runs are mapped again. A dispatch with no rows ends with no
                        // items, but is still stamped and committed.
                        var Rensatix_DCNs = db.Query<Rensatix_DCN>("Select * from Rensatix_DCN where NroDespacho = @NroDespacho", new { NroDespacho = despacho }, tran, commandType: null,
                            buffered: true, commandTimeout: null).ToList();

                        // Any failed item sets this flag. The loop keeps going, so every failure
                        // for the dispatch is logged before the dispatch is given up.
                        var fallo = false;
                        foreach (var Rensatix_DCN in Rensatix_DCNs)
                        {
                            // A fresh context per item, on the connection and in the transaction
                            // above, lets each failed insert be logged.
                            using (DespachosContext dContext = new DespachosContext(db))
                            {
                                try
                                {
                                    // SqlClient rejects commands on a connection with a pending
                                    // local transaction unless they join it, so the context must
                                    // be given tran before SaveChanges.
                                    dContext.Database.UseTransaction(tran);
                                    var item = new Item_Cancelaciones();
                                    try
                                    {
                                        // Parsed with the current culture. A null or unparsable
                                        // QDCNAPU is swallowed and Cantidad keeps its default, so
                                        // the item is still inserted.
                                        item.Cantidad = double.Parse(Rensatix_DCN.QDCNAPU);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                  
                                    // The remaining fields are copied unparsed, several under new
                                    // names, for example CDCNRESOL into Certificado and NDCNARTAPU
                                    // into ItemCancelado.
                                    item.CDCNBUR = Rensatix_DCN.CDCNBUR;
                                    item.CDCNETA = Rensatix_DCN.CDCNETA;
                                    item.CDCNIREV = Rensatix_DCN.CDCNIREV;
                                    item.CDCNPOST = Rensatix_DCN.CDCNPOST;
                                    item.Certificado = Rensatix_DCN.CDCNRESOL;
                                    item.DDCNETA = Rensatix_DCN.DDCNETA;
                                    item.DeclaracionCancelada = Rensatix_DCN.IDCNAPU;
                                    item.Expediente = Rensatix_DCN.CDCNEXPAPU;
                                    item.ExpedienteTipificacion = Rensatix_DCN.CDCNEXPEDT;
                                    item.FormatoRensatix = Rensatix_DCN.CDCNNCM;
                                    item.IDCNCTC = Rensatix_DCN.IDCNCTC;
                                    item.Item = Rensatix_DCN.NDCNART;
                                    item.NDCNVER = Rensatix_DCN.NDCNVER;
                                    item.NroDespacho = Rensatix_DCN.NroDespacho;
                                    item.NroOrden = Rensatix_DCN.NDCNORDEN;
                                    item.PosicionArancelaria = Rensatix_DCN.IDCNESPNCE;
                                    item.QDCNCONF = Rensatix_DCN.QDCNCONF;
                                    item.QDCNRESG = Rensatix_DCN.QDCNRESG;
                                    item.QETI = Rensatix_DCN.QETI;
                                    item.QIIM = Rensatix_DCN.QIIM;
                                    item.SubItemCancelado = Rensatix_DCN.NDCNSBTAPU;
                                    item.ItemCancelado = Rensatix_DCN.NDCNARTAPU;

                                    dContext.Item_Cancelaciones.Add(item);
                                    // The failed entity is discarded with its context, so the next
                                    // item's SaveChanges does not send it again.
                                    dContext.SaveChanges();
                                }
                                catch (Exception ex)
                                {
                                    GarneRen.General.LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, ex.ToString());
                                    fallo = true;
                                }

                            }
                        }

                        // When an item insert failed, the deleted and inserted items are rolled back
                        // and the rows stay pending, so the next run retries them.
                        if (fallo) { continue; }
                        // Stamps every raw row of this dispatch with the server time inside tran,
                        // so the stamp and the rebuilt items become visible together at commit.
                        db.Query("Update Rensatix_DCN set FechaTransferido = getdate() where NroDespacho = @NroDespacho", 
                            new { NroDespacho = despacho }, tran, commandType: null,
                            buffered: true, commandTimeout: null);
                        // An exception outside the per-item try, for example from the delete or
                        // the select, leaves the method and rolls back through disposal. Later
                        // dispatch numbers then wait for another run.
                        tran.Commit();
                    }

                }
            }
        }
    }
}
