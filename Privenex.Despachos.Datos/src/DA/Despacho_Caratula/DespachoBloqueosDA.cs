/*
 * Reads and writes rows of the Despacho_Bloqueos table and copies pending blocks onto their
 * Despacho header rows. Single-row lookups and the per-entry list use Dapper queries. The
 * existence check and the bulk delete go through the Entity Framework DespachosContext, and insert
 * and update go through SqlUtils. ActualizarInformacionCaratula drives the transfer: it reads
 * pending rows from a stored procedure, keeps the latest row per entry and code, and loads each
 * entry's header once through DespachoDA.Seleccionar. It then passes every kept row to
 * ActualizarInformacionBloqueoIndividual, which writes that code's dates into the header and
 * stamps the block row's TransferidoDespacho.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    /// <summary>
    /// Static helpers that hold no fields; each method that reaches the database directly opens and
    /// disposes its own connection or context, so calls share no state and need no particular
    /// order.
    /// </summary>
    public static class DespachoBloqueosDA
    {
        /// <summary>
        /// Matches on all four key columns together and returns null when no row matches. A null
        /// argument becomes a SQL NULL parameter, and under the default ANSI_NULLS setting "= NULL"
        /// never matches, so such a call returns null. If several rows match, the first one the
        /// server returns is used; the query has no ORDER BY, so which row that is has no defined
        /// order.
        /// </summary>
        public static Despacho_Bloqueos Seleccionar(string NroDespacho, string CuitImportador, string CuitDespachante, string CodigoBloqueo)
        {
            // Dapper opens the closed connection for the query, and the using block disposes it
            // afterwards.
            using (IDbConnection conexion = new SqlConnection(ConnectionString.Despachos()))
            {
                string sqlQuery = "Select * from Despacho_Bloqueos where NroDespacho = @NroDespacho and CuitImportador = @CuitImportador and CuitDespachante = @CuitDespachante and CodigoBloqueo = @CodigoBloqueo ";
                return conexion.Query<Despacho_Bloqueos>(sqlQuery, new { NroDespacho, CuitImportador, CuitDespachante , CodigoBloqueo}).FirstOrDefault();
            }
        }
        /// <summary>
        /// Returns the matching entity rather than a bool, or null when no row has this NroDespacho
        /// and CodigoBloqueo. Unlike Seleccionar it ignores both CUIT columns, so when several rows
        /// share the entry and code, any one of them may come back.
        /// </summary>
        public static Despacho_Bloqueos Existe(string NroDespacho, string Codigo)
        {
            // FirstOrDefault runs the query inside the using, so the entity is materialised before
            // the context is disposed.
            using (var context = new DespachosContext())
                return context.Despacho_Bloqueos.Where(D => D.NroDespacho == NroDespacho && D.CodigoBloqueo == Codigo).FirstOrDefault();
        }
        /// <summary>
        /// Passes the whole object and the table name Despacho_Bloqueos to SqlUtils.Modificar,
        /// which decides which columns are written and which identify the row.
        /// </summary>
        public static void Actualizar(Despacho_Bloqueos Bloqueo)
        {
            SqlUtils.Modificar(Bloqueo, ConnectionString.Despachos(), "Despacho_Bloqueos");
        }
        /// <summary>
        /// Unlike Actualizar, no table name is passed here; only the object and the connection
        /// string go to SqlUtils.Insertar.
        /// </summary>
        public static void Insertar(Despacho_Bloqueos DespachoBloqueos)
        {
            SqlUtils.Insertar(DespachoBloqueos, ConnectionString.Despachos());
        }
        /// <summary>
        /// Removes every block row of the entry, regardless of code or CUIT. RemoveRange enumerates
        /// the query, so EF loads all matching rows into the context first and deletes them at
        /// SaveChanges. With no matching rows, nothing is deleted and no error is raised.
        /// </summary>
        public static void Eliminar(string NroDespacho)
        {
            using (var context = new DespachosContext())
            {
                context.Despacho_Bloqueos.RemoveRange(context.Despacho_Bloqueos.Where(D => D.NroDespacho == NroDespacho));
                context.SaveChanges();
            }
        }
        /// <summary>
        /// Returns all block rows of one entry, as an empty list rather than null when there are
        /// none. The connection string is read by the name DespachosContext from the application
        /// configuration, not through ConnectionString.Despachos(). If that entry is missing, the
        /// indexer returns null and reading ConnectionString throws a NullReferenceException.
        /// </summary>
        public static List<Despacho_Bloqueos> ObtenerBloqueosDespacho(string NroDespacho)
        {
            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return connection.Query<Despacho_Bloqueos>("Select * from Despacho_Bloqueos where NroDespacho = @NroDespacho", new { NroDespacho }).ToList();
            }
        }
        /// <summary>
        /// Batch step with no arguments: it pushes pending block rows onto their Despacho headers.
        /// The stored procedure decides which rows count as pending; this method does not itself
        /// filter on TransferidoDespacho.
        /// </summary>
        public static void ActualizarInformacionCaratula()
        {
            IEnumerable<Despacho_Bloqueos> Bloqueos;
            // Dapper buffers query results by default, so Bloqueos is a complete in-memory list.
            // It can be enumerated many times after this using block has closed the connection.
            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                Bloqueos = connection.Query<Despacho_Bloqueos>("SeleccionarBloqueosPendientesTransferir", commandType: CommandType.StoredProcedure);
            }
            // Keeps a block if its CodigoBloqueo occurs only once for its NroDespacho in the
            // pending batch, or if its FechaBloqueo equals the latest FechaBloqueo for that code
            // within the same entry. Grouping is by NroDespacho and code. For example, two pending
            // PRES rows of the same entry dated March 1 and March 5 leave only the March 5 row.
            // Rows that tie on the latest date are all kept.
            var BloqueosMasRecientes = Bloqueos.Where(B => Bloqueos.Count(x => x.NroDespacho == B.NroDespacho && x.CodigoBloqueo == B.CodigoBloqueo) == 1 || B.FechaBloqueo == Bloqueos.Where(x => x.NroDespacho == B.NroDespacho && x.CodigoBloqueo == B.CodigoBloqueo).OrderByDescending(B3 => B3.FechaBloqueo).First().FechaBloqueo).ToList();

            // The First() in the filter above cannot throw, because each row's own group always
            // contains at least that row. The filter rescans the whole batch for every row, so n
            // pending rows cost on the order of n squared comparisons. Grouping by NroDespacho and
            // taking each group's first row yields one representative row per entry, so each
            // header is read only once. Rows dropped by the filter are never passed on, so this
            // method leaves their TransferidoDespacho unset.
            foreach (var B in BloqueosMasRecientes.GroupBy(p => new { p.NroDespacho }).Select(grupo => grupo.FirstOrDefault()).ToList())
            {
                // The header is loaded once per entry, and every kept block of that entry compares
                // against this same snapshot; it is not reloaded after the updates below. When two
                // kept rows tie on the latest date for one code, both compare against the old
                // header values, both may write, and whichever is processed last decides the
                // stored dates.
                Despacho CaratulaDespacho = DespachoDA.Seleccionar(B.NroDespacho);
                // An entry with pending blocks but no header row is skipped: none of its blocks is
                // written to a header or stamped here, so they remain unstamped.
                if (CaratulaDespacho != null)
                {
                    // Picks the kept rows by the header's NroDespacho, which covers every code of
                    // the entry and not only the code of the representative row.
                    foreach (var item in BloqueosMasRecientes.Where(x => x.NroDespacho == CaratulaDespacho.NroDespacho).ToList())
                    {
                        // Each call opens its own connection, and nothing catches exceptions here.
                        // A failure therefore ends the whole batch, leaving earlier blocks already
                        // written and stamped and later ones untouched.
                        ActualizarInformacionBloqueoIndividual(item, CaratulaDespacho);
                    }
                }
            }
        }
        /// <summary>
        /// Copies one block onto its header according to the block's code, then stamps the block
        /// row as transferred. The caller must pass the header of the same NroDespacho: the
        /// comparisons read despacho, while the UPDATE targets Bloqueo.NroDespacho. Codes are
        /// matched by exact, case-sensitive string comparison. A null code, or one not listed
        /// below, writes nothing and leaves the row unstamped.
        /// </summary>
        public static void ActualizarInformacionBloqueoIndividual(Despacho_Bloqueos Bloqueo, Despacho despacho)
        {
            // One connection serves every statement in the call, and Dapper opens and closes it
            // around each Query. No transaction wraps the statements, so if the stamp fails after
            // a header update, the header keeps the new dates and the row stays unstamped.
            using (IDbConnection connection = new SqlConnection(ConnectionString.Despachos()))
            {
                // A null, empty or all-whitespace NroDespacho skips every branch, so nothing is
                // written and the row is not stamped.
                if (Bloqueo.NroDespacho != null && Bloqueo.NroDespacho.Trim() != "")
                    if (Bloqueo.CodigoBloqueo == "PRES")
                    {
                        // Both header columns are rewritten when either date differs, even if only
                        // one changed. Example: a header holding the block's start date but an
                        // older end date gets the start written back unchanged and the end
                        // replaced by the block's FechaDesbloqueo. When both dates already match,
                        // no header UPDATE is sent.
                        if (despacho.FechaInicioBloqueoPRES != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoPRES != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoPRES = @FechaInicioBloqueoPRES, FechaFinBloqueoPRES = @FechaFinBloqueoPRES where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoPRES = Bloqueo.FechaBloqueo, FechaFinBloqueoPRES = Bloqueo.FechaDesbloqueo });

                        // The stamp takes the database server's Getdate() and is written only when
                        // the row has no stamp yet, so an already stamped row keeps its first
                        // transfer time. It is written whether or not the header needed an update,
                        // because matching dates mean the header already shows the block.
                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
                    else if (Bloqueo.CodigoBloqueo == "OPFI")
                    {
                        // Only the OPFI pair is compared and set here, so other codes' dates on
                        // the same header are left as they were.
                        if (despacho.FechaInicioBloqueoOPFI != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoOPFI != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoOPFI = @FechaInicioBloqueoOPFI, FechaFinBloqueoOPFI = @FechaFinBloqueoOPFI  where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoOPFI = Bloqueo.FechaBloqueo, FechaFinBloqueoOPFI = Bloqueo.FechaDesbloqueo });

                        // The row ID selects the single block row to stamp; other rows of the
                        // entry with the same code are not touched by this call.
                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "NDFC")
                    {
                        // DecretoFC also receives the block's FechaDesbloqueo, but it takes no
                        // part in the comparison. If DecretoFC alone differs while both NDFC dates
                        // match, it is not rewritten.
                        if (despacho.FechaInicioBloqueoNDFC != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoNDFC != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoNDFC = @FechaInicioBloqueoNDFC, FechaFinBloqueoNDFC = @FechaFinBloqueoNDFC, DecretoFC = @DecretoFC where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoNDFC = Bloqueo.FechaBloqueo, FechaFinBloqueoNDFC = Bloqueo.FechaDesbloqueo, DecretoFC = Bloqueo.FechaDesbloqueo });

                        // Runs even when the NDFC header update was skipped because both dates
                        // already matched.
                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
                    else if (Bloqueo.CodigoBloqueo == "OTRO")
                    {

                        // OTRO writes only its own date pair, with no extra column.
                        if (despacho.FechaInicioBloqueoOTRO != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoOTRO != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoOTRO = @FechaInicioBloqueoOTRO, FechaFinBloqueoOTRO = @FechaFinBloqueoOTRO where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoOTRO = Bloqueo.FechaBloqueo, FechaFinBloqueoOTRO = Bloqueo.FechaDesbloqueo });

                        // This stamp, like the others, is sent as a separate statement after the
                        // header update within the same branch.
                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "DENU")
                    {
                        // DENU compares and writes only its own start and end columns.
                        if (despacho.FechaInicioBloqueoDENU != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoDENU != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoDENU = @FechaInicioBloqueoDENU, FechaFinBloqueoDENU = @FechaFinBloqueoDENU where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoDENU = Bloqueo.FechaBloqueo, FechaFinBloqueoDENU = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });


                    }
                    else if (Bloqueo.CodigoBloqueo == "CIPE")
                    {
                        // Cierre is set to FechaDesbloqueo along with the CIPE pair. Like
                        // DecretoFC, it is written only when one of the two CIPE dates differs.
                        if (despacho.FechaInicioBloqueoCIPE != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoCIPE != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoCIPE = @FechaInicioBloqueoCIPE, FechaFinBloqueoCIPE = @FechaFinBloqueoCIPE, Cierre = @Cierre where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoCIPE = Bloqueo.FechaBloqueo, FechaFinBloqueoCIPE = Bloqueo.FechaDesbloqueo, Cierre = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });


                    }
                    else if (Bloqueo.CodigoBloqueo == "NDRR")
                    {
                        // DecretoRR follows the NDRR end date under the same condition, so on its
                        // own it never triggers an update.
                        if (despacho.FechaInicioBloqueoNDRR != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoNDRR != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoNDRR = @FechaInicioBloqueoNDRR, FechaFinBloqueoNDRR = @FechaFinBloqueoNDRR, DecretoRR = @DecretoRR where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoNDRR = Bloqueo.FechaBloqueo, FechaFinBloqueoNDRR = Bloqueo.FechaDesbloqueo, DecretoRR = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
                    else if (Bloqueo.CodigoBloqueo == "BBDD")
                    {
                        // BBDD updates only its own date pair.
                        if (despacho.FechaInicioBloqueoBBDD != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBBDD != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBBDD = @FechaInicioBloqueoBBDD, FechaFinBloqueoBBDD = @FechaFinBloqueoBBDD where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBBDD = Bloqueo.FechaBloqueo, FechaFinBloqueoBBDD = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "R325")
                    {
                        // R325 writes its end date a second time, into Res15002, and again only
                        // when the R325 start or end differs.
                        if (despacho.FechaInicioBloqueoR325 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoR325 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoR325 = @FechaInicioBloqueoR325, FechaFinBloqueoR325 = @FechaFinBloqueoR325, Res15002 = @Res15002 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoR325 = Bloqueo.FechaBloqueo, FechaFinBloqueoR325 = Bloqueo.FechaDesbloqueo, Res15002 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
                    else if (Bloqueo.CodigoBloqueo == "DIGI")
                    {
                        // DigLegajo copies the DIGI end date and is set only together with the
                        // DIGI pair.
                        if (despacho.FechaInicioBloqueoDIGI != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoDIGI != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoDIGI = @FechaInicioBloqueoDIGI, FechaFinBloqueoDIGI = @FechaFinBloqueoDIGI, DigLegajo = @DigLegajo where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoDIGI = Bloqueo.FechaBloqueo, FechaFinBloqueoDIGI = Bloqueo.FechaDesbloqueo, DigLegajo = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "AUTO")
                    {
                        // BloqAutoReintegros takes the AUTO end date under the same rule as the
                        // other extra columns.
                        if (despacho.FechaInicioBloqueoAUTO != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoAUTO != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoAUTO = @FechaInicioBloqueoAUTO, FechaFinBloqueoAUTO = @FechaFinBloqueoAUTO, BloqAutoReintegros = @BloqAutoReintegros where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoAUTO = Bloqueo.FechaBloqueo, FechaFinBloqueoAUTO = Bloqueo.FechaDesbloqueo, BloqAutoReintegros = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
                    else if (Bloqueo.CodigoBloqueo == "BI05")
                    {
                        // From here on, each BIxx code maps only to the two header columns named
                        // after it, with no extra column. Column names are spelled out in every
                        // statement, so adding a code needs its own branch and its own header
                        // columns.
                        if (despacho.FechaInicioBloqueoBI05 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI05 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI05 = @FechaInicioBloqueoBI05, FechaFinBloqueoBI05 = @FechaFinBloqueoBI05 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI05 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI05 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
                    else if (Bloqueo.CodigoBloqueo == "BI11")
                    {
                        // BI11 compares and writes only its own pair of columns.
                        if (despacho.FechaInicioBloqueoBI11 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI11 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI11 = @FechaInicioBloqueoBI11, FechaFinBloqueoBI11 = @FechaFinBloqueoBI11 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI11 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI11 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI15")
                    {
                        // BI15 follows the same pattern, with its own columns.
                        if (despacho.FechaInicioBloqueoBI15 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI15 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI15 = @FechaInicioBloqueoBI15, FechaFinBloqueoBI15 = @FechaFinBloqueoBI15 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI15 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI15 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI17")
                    {
                        // BI17 compares and writes only FechaInicioBloqueoBI17 and
                        // FechaFinBloqueoBI17.
                        if (despacho.FechaInicioBloqueoBI17 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI17 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI17 = @FechaInicioBloqueoBI17, FechaFinBloqueoBI17 = @FechaFinBloqueoBI17 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI17 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI17 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI18")
                    {
                        if (despacho.FechaInicioBloqueoBI18 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI18 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI18 = @FechaInicioBloqueoBI18, FechaFinBloqueoBI18 = @FechaFinBloqueoBI18 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI18 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI18 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI20")
                    {
                        // BI20 follows the same pattern, with its own columns.
                        if (despacho.FechaInicioBloqueoBI20 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI20 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI20 = @FechaInicioBloqueoBI20, FechaFinBloqueoBI20 = @FechaFinBloqueoBI20 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI20 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI20 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI30")
                    {
                        if (despacho.FechaInicioBloqueoBI30 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI30 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI30 = @FechaInicioBloqueoBI30, FechaFinBloqueoBI30 = @FechaFinBloqueoBI30 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI30 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI30 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI31")
                    {
                        // The branches are tested one after another, so a code near the end of the
                        // chain is compared against every earlier code before it matches.
                        if (despacho.FechaInicioBloqueoBI31 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI31 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI31 = @FechaInicioBloqueoBI31, FechaFinBloqueoBI31 = @FechaFinBloqueoBI31 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI31 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI31 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI32")
                    {
                        if (despacho.FechaInicioBloqueoBI32 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI32 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI32 = @FechaInicioBloqueoBI32, FechaFinBloqueoBI32 = @FechaFinBloqueoBI32 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI32 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI32 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI33")
                    {
                        // BI33 compares and writes only its own pair of columns.
                        if (despacho.FechaInicioBloqueoBI33 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI33 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI33 = @FechaInicioBloqueoBI33, FechaFinBloqueoBI33 = @FechaFinBloqueoBI33 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI33 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI33 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI34")
                    {
                        if (despacho.FechaInicioBloqueoBI34 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI34 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI34 = @FechaInicioBloqueoBI34, FechaFinBloqueoBI34 = @FechaFinBloqueoBI34 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI34 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI34 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI38")
                    {
                        // BI38 compares and writes only its own pair of columns.
                        if (despacho.FechaInicioBloqueoBI38 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI38 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI38 = @FechaInicioBloqueoBI38, FechaFinBloqueoBI38 = @FechaFinBloqueoBI38 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI38 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI38 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI39")
                    {
                        if (despacho.FechaInicioBloqueoBI39 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI39 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI39 = @FechaInicioBloqueoBI39, FechaFinBloqueoBI39 = @FechaFinBloqueoBI39 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI39 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI39 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI41")
                    {
                        // BI41 compares and writes only its own pair of columns.
                        if (despacho.FechaInicioBloqueoBI41 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI41 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI41 = @FechaInicioBloqueoBI41, FechaFinBloqueoBI41 = @FechaFinBloqueoBI41 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI41 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI41 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI48")
                    {
                        // BI48 compares and writes only its own pair of columns.
                        if (despacho.FechaInicioBloqueoBI48 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI48 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI48 = @FechaInicioBloqueoBI48, FechaFinBloqueoBI48 = @FechaFinBloqueoBI48 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI48 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI48 = Bloqueo.FechaDesbloqueo });

                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });

                    }
                    else if (Bloqueo.CodigoBloqueo == "BI55")
                    {
                        // BI55 is the last code handled; any code past this point falls through
                        // with no header write and no stamp.
                        if (despacho.FechaInicioBloqueoBI55 != Bloqueo.FechaBloqueo || despacho.FechaFinBloqueoBI55 != Bloqueo.FechaDesbloqueo)
                            connection.Query("Update Despacho set FechaInicioBloqueoBI55 = @FechaInicioBloqueoBI55, FechaFinBloqueoBI55 = @FechaFinBloqueoBI55 where NroDespacho = @NroDespacho", new { Bloqueo.NroDespacho, FechaInicioBloqueoBI55 = Bloqueo.FechaBloqueo, FechaFinBloqueoBI55 = Bloqueo.FechaDesbloqueo });

                        // As in every branch, the stamp is written only when TransferidoDespacho
                        // has no value yet, so a row already stamped keeps its first time.
                        if (!Bloqueo.TransferidoDespacho.HasValue)
                            connection.Query("Update Despacho_Bloqueos set TransferidoDespacho = Getdate() where ID = @ID", new { Bloqueo.ID });
                    }
            }
        }
    }
}
