/*
 * Stores raw Rensatix_DVD document rows and later copies the pending ones that are commercial
 * invoices into Despacho_Documentos. ActualizarPendientes gets its pending rows from a stored
 * procedure. For each qualifying row it inserts a document unless the dispatch already holds that
 * code. It then stamps FechaTransferido on every row it read, whether or not that row qualified.
 */
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Model.Rensatix;
using GarneRen.General;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    /// <summary>
    /// Data access for Rensatix_DVD document records: storing raw rows and copying commercial invoices
    /// into Despacho_Documentos.
    /// </summary>
    public static class Rensatix_DVDDA
    {
        public static void Insertar(Rensatix_DVD Rensatix_DVD)
        {
            using (var db = new DespachosContext())
            {
                db.Rensatix_DVD.Add(Rensatix_DVD);
                db.SaveChanges();
            }
        }

        public static void ActualizarPendientes()
        {
            using (var db = new SqlConnection(ConnectionString.Despachos()))
            {
                List<Rensatix_DVD> LPendientes = db.Query<Rensatix_DVD>("SeleccionarPendientesTransferirMariDVD", commandType: System.Data.CommandType.StoredProcedure).ToList();

                foreach (var r in LPendientes)
                {
                    // A row is copied only when its dispatch number and reference are not blank
                    // and its document code, trimmed and upper-cased, equals FACTURACOMERCIAL.
                    if (r.NroDespacho != null && r.NroDespacho.Trim() != "" && r.LDVDREFDOC != null && r.LDVDREFDOC.Trim() != "" && r.CDVDDOC != null && r.CDVDDOC.Trim().ToUpper() == "FACTURACOMERCIAL")
                    {
                        // The count check keeps reruns from adding a document with the same
                        // dispatch and code a second time. The untrimmed CDVDDOC is used both here
                        // and as the stored Codigo.
                        if (db.Query<int>("Select count(*) from Despacho_Documentos where NroDespacho = @NroDespacho and Codigo = @Codigo",
                            new
                            {
                                NroDespacho = r.NroDespacho,
                                Codigo = r.CDVDDOC
                            }).FirstOrDefault() <= 0)
                        {
                            // NroLinea comes from DespachoDocumentoDA's next-line lookup for this
                            // dispatch, which is made just before the insert.
                            DespachoDocumentoDA.Insertar(new Despacho_Documentos()
                            {
                                Codigo = r.CDVDDOC,
                                NroDespacho = r.NroDespacho,
                                NroLinea = DespachoDocumentoDA.ObtenerProximoNroLinea(r.NroDespacho),
                                Presencia = r.CDVDPRSDOC,
                                Referencia = r.LDVDREFDOC
                            });
                        }
                    }
                    // Rows that were filtered out or already had their document are stamped too,
                    // so every row returned by the procedure is marked as handled.
                    db.Query("Update Rensatix_DVD set FechaTransferido = getdate() where ID = @ID", new { ID = r.ID });
                }
            }
        }
    }
}
