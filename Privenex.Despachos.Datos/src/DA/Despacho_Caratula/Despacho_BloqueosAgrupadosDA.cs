/*
 * Copies pending block records into a summary table that holds one row per clearance number, with
 * a separate set of twelve columns for each recognised block code. Seleccionar reads one summary
 * row by number. ActualizarInformacionCaratula fetches pending records through a stored procedure
 * and sorts them by FechaBloqueo. For each record it makes sure a summary row exists for the
 * trimmed clearance number, writes the record's fields into the columns named after its code, and
 * then stamps the source record as transferred. The two methods share no state in memory and meet
 * only through the Despacho_BloqueosAgrupados table, so Seleccionar sees whatever the last
 * committed statement of a transfer run left there.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using System.Configuration;
using System;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    /// <summary>
    /// Data access for the Despacho_BloqueosAgrupados summary table, which has one row per
    /// clearance number and one set of columns per block code.
    /// </summary>
    public static class Despacho_BloqueosAgrupadosDA
    {
        /// <summary>
        /// Returns the summary row for the given clearance number, or null when there is none. The
        /// number is used exactly as passed, while ActualizarInformacionCaratula always stores
        /// trimmed numbers.
        /// </summary>
        public static Despacho_BloqueosAgrupados Seleccionar(string NroDespacho)
        {
            // The connection string here comes from ConnectionString.Despachos(), while the
            // transfer method reads the DespachosContext entry from the configuration file
            // directly, so the two are configured separately. The connection is never opened
            // explicitly: Dapper opens it for the query and closes it again. Because Query buffers
            // by default, every matching row is read before the using block disposes the
            // connection. Columns are mapped onto properties by name.
            using (IDbConnection db = new SqlConnection(ConnectionString.Despachos()))
            {
                // If several rows share the number, only the first one returned is used.
                return db.Query<Despacho_BloqueosAgrupados>("Select * from Despacho_BloqueosAgrupados where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Reads the pending block records and copies each kept record into the per-code columns of
        /// its clearance's summary row. No transaction is opened, so every insert and update
        /// commits on its own. If a failure happens partway, the earlier rows stay written and the
        /// earlier records stay marked.
        /// </summary>
        public static void ActualizarInformacionCaratula()
        {
            using IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            // Dapper is called with buffered set to true, so the result is fully read into memory.
            // That allows it to be sorted below without querying the database again.
            var resultado = db.Query<Despacho_Bloqueos>("SeleccionarBloqueosAgrupadosPendientesTransferir", null, null, true, null , CommandType.StoredProcedure);
            // Every pending record is kept and processed in ascending FechaBloqueo order, so for
            // each clearance and block code the latest record is written last and its values
            // remain. Older records are applied and marked as well, so none stay pending.
            var Bloqueos = resultado.OrderBy(B => B.FechaBloqueo).ToList();

            // The loop has no try/catch, so the first exception ends the whole run. Records before
            // it are written and stamped, while the failing one and all records after it stay
            // pending for the next call. OrderBy is a stable sort, so records with equal
            // FechaBloqueo keep the order the stored procedure returned them in, and of those the
            // one returned later wins for a shared code. An empty result leaves everything
            // untouched.
            foreach (var item in Bloqueos)
            {
                // Records with a null, empty or whitespace-only NroDespacho are skipped entirely.
                // They get no summary row and are not marked as transferred.
                if ((item.NroDespacho == null || item.NroDespacho.Trim() == "") == false)
                {
                    // The clearance number is trimmed before every lookup, insert and update, so
                    // the summary row is always keyed by the trimmed value.
                    var despacho = db.Query<Despacho_BloqueosAgrupados>("Select * from Despacho_BloqueosAgrupados where NroDespacho = @NroDespacho", new { NroDespacho = item.NroDespacho.Trim() }).FirstOrDefault();

                    // The summary row must exist before the per-code update. Every update below
                    // filters on NroDespacho, so it would change zero rows without that row.
                    if (despacho == null)
                    {
                        // Only the key and the two CUIT values are set on insert. All block
                        // columns start at their table defaults until a code branch fills them in.
                        db.Query("Insert into Despacho_BloqueosAgrupados(NroDespacho,CuitImpoExpo, CuitDespachante)" +
                        "values(@NroDespacho,@CuitImpoExpo, @CuitDespachante)"
                        , new { NroDespacho = item.NroDespacho.Trim(), CuitImpoExpo = item.CuitImportador, CuitDespachante = item.CuitDespachante });
                    }

                    // Block codes are matched with exact, case-sensitive string equality. A code
                    // that matches no branch writes nothing and is not marked as transferred, so
                    // it stays pending.
                    if (item.CodigoBloqueo == "AUTO")
                    {
                        // All twelve columns for this code are overwritten with the record's
                        // values, including nulls. A later record for the same code therefore
                        // replaces every earlier value rather than merging with it. Every other
                        // branch follows the same column pattern, with its own code as the suffix.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoAUTO = @FechaInicioBloqueoAUTO, FechaFinBloqueoAUTO = @FechaFinBloqueoAUTO, ObservacionesBloqueoAUTO = @ObservacionesBloqueoAUTO, FechaDenegacionBloqueoAUTO = @FechaDenegacionBloqueoAUTO, CausaDenegacionBloqueoAUTO = @CausaDenegacionBloqueoAUTO, CodigoEstadoIntBloqueoAUTO = @CodigoEstadoIntBloqueoAUTO, DescripcionBloqueoAUTO = @DescripcionBloqueoAUTO, DescripcionEstadoIntBloqueoAUTO = @DescripcionEstadoIntBloqueoAUTO, DescripcionRechBloqueoAUTO = @DescripcionRechBloqueoAUTO, DescripcionRechPartBloqueoAUTO = @DescripcionRechPartBloqueoAUTO, EntidadBloqueoAUTO = @EntidadBloqueoAUTO, FechaIntervBloqueoAUTO = @FechaIntervBloqueoAUTO where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoAUTO = item.FechaBloqueo,
                            FechaFinBloqueoAUTO = item.FechaDesbloqueo,
                            ObservacionesBloqueoAUTO = item.Observaciones,
                            FechaDenegacionBloqueoAUTO = item.FechaDenegacion,
                            CausaDenegacionBloqueoAUTO = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoAUTO = item.CodigoEstadoInt,
                            DescripcionBloqueoAUTO = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoAUTO = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoAUTO = item.DescripcionRech,
                            DescripcionRechPartBloqueoAUTO = item.DescripcionRechPart,
                            EntidadBloqueoAUTO = item.EntidadBloqueo,
                            FechaIntervBloqueoAUTO = item.fInterv
                        }
                        );

                        // The record is marked only after its summary update has run. If the
                        // update throws, the record stays pending and is picked up again. Stamping
                        // uses the server's Getdate(), not the client clock.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "B793")
                    {
                        // Query is used here for a statement that returns no rows. With Dapper's
                        // default buffered mode the statement runs during this call and an empty
                        // list comes back, which is discarded. If buffering were switched off, the
                        // command would only run when its result is enumerated, and since nothing
                        // enumerates it, the update would never reach the database.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoB793 = @FechaInicioBloqueoB793, FechaFinBloqueoB793 = @FechaFinBloqueoB793, ObservacionesBloqueoB793 = @ObservacionesBloqueoB793, FechaDenegacionBloqueoB793 = @FechaDenegacionBloqueoB793, CausaDenegacionBloqueoB793 = @CausaDenegacionBloqueoB793, CodigoEstadoIntBloqueoB793 = @CodigoEstadoIntBloqueoB793, DescripcionBloqueoB793 = @DescripcionBloqueoB793, DescripcionEstadoIntBloqueoB793 = @DescripcionEstadoIntBloqueoB793, DescripcionRechBloqueoB793 = @DescripcionRechBloqueoB793, DescripcionRechPartBloqueoB793 = @DescripcionRechPartBloqueoB793, EntidadBloqueoB793 = @EntidadBloqueoB793, FechaIntervBloqueoB793 = @FechaIntervBloqueoB793 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoB793 = item.FechaBloqueo,
                            FechaFinBloqueoB793 = item.FechaDesbloqueo,
                            ObservacionesBloqueoB793 = item.Observaciones,
                            FechaDenegacionBloqueoB793 = item.FechaDenegacion,
                            CausaDenegacionBloqueoB793 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoB793 = item.CodigoEstadoInt,
                            DescripcionBloqueoB793 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoB793 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoB793 = item.DescripcionRech,
                            DescripcionRechPartBloqueoB793 = item.DescripcionRechPart,
                            EntidadBloqueoB793 = item.EntidadBloqueo,
                            FechaIntervBloqueoB793 = item.fInterv
                        }
                        );

                        // The filter is the record's ID alone, so only rows carrying that ID are
                        // stamped. The number of affected rows is not read, so an ID that matches
                        // no row raises no error and the loop simply moves on to the next record.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BBDD")
                    {
                        // Example of the overwrite: one run holds two pending BBDD records for the
                        // same clearance. The earlier one has Observaciones set and the later one
                        // has Observaciones null. The first update writes the text, and the second
                        // sets ObservacionesBloqueoBBDD back to NULL. After the run, the row shows
                        // only the later record's values, including its empty fields.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBBDD = @FechaInicioBloqueoBBDD, FechaFinBloqueoBBDD = @FechaFinBloqueoBBDD, ObservacionesBloqueoBBDD = @ObservacionesBloqueoBBDD, FechaDenegacionBloqueoBBDD = @FechaDenegacionBloqueoBBDD, CausaDenegacionBloqueoBBDD = @CausaDenegacionBloqueoBBDD, CodigoEstadoIntBloqueoBBDD = @CodigoEstadoIntBloqueoBBDD, DescripcionBloqueoBBDD = @DescripcionBloqueoBBDD, DescripcionEstadoIntBloqueoBBDD = @DescripcionEstadoIntBloqueoBBDD, DescripcionRechBloqueoBBDD = @DescripcionRechBloqueoBBDD, DescripcionRechPartBloqueoBBDD = @DescripcionRechPartBloqueoBBDD, EntidadBloqueoBBDD = @EntidadBloqueoBBDD, FechaIntervBloqueoBBDD = @FechaIntervBloqueoBBDD where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBBDD = item.FechaBloqueo,
                            FechaFinBloqueoBBDD = item.FechaDesbloqueo,
                            ObservacionesBloqueoBBDD = item.Observaciones,
                            FechaDenegacionBloqueoBBDD = item.FechaDenegacion,
                            CausaDenegacionBloqueoBBDD = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBBDD = item.CodigoEstadoInt,
                            DescripcionBloqueoBBDD = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBBDD = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBBDD = item.DescripcionRech,
                            DescripcionRechPartBloqueoBBDD = item.DescripcionRechPart,
                            EntidadBloqueoBBDD = item.EntidadBloqueo,
                            FechaIntervBloqueoBBDD = item.fInterv
                        }
                        );

                        // The mark does not depend on how many rows the summary update changed. A
                        // summary update that touched zero rows still counts as success here, so
                        // the record is stamped either way.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI05")
                    {
                        // Only the twelve BI05 columns appear in the SET list, so values already
                        // stored for other codes on the same row stay as they are. Example: a
                        // clearance with one BI05 record and one BI11 record in the same run ends
                        // with one summary row whose BI05 and BI11 column sets are both filled,
                        // each from its own record.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI05 = @FechaInicioBloqueoBI05, FechaFinBloqueoBI05 = @FechaFinBloqueoBI05, ObservacionesBloqueoBI05 = @ObservacionesBloqueoBI05, FechaDenegacionBloqueoBI05 = @FechaDenegacionBloqueoBI05, CausaDenegacionBloqueoBI05 = @CausaDenegacionBloqueoBI05, CodigoEstadoIntBloqueoBI05 = @CodigoEstadoIntBloqueoBI05, DescripcionBloqueoBI05 = @DescripcionBloqueoBI05, DescripcionEstadoIntBloqueoBI05 = @DescripcionEstadoIntBloqueoBI05, DescripcionRechBloqueoBI05 = @DescripcionRechBloqueoBI05, DescripcionRechPartBloqueoBI05 = @DescripcionRechPartBloqueoBI05, EntidadBloqueoBI05 = @EntidadBloqueoBI05, FechaIntervBloqueoBI05 = @FechaIntervBloqueoBI05 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI05 = item.FechaBloqueo,
                            FechaFinBloqueoBI05 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI05 = item.Observaciones,
                            FechaDenegacionBloqueoBI05 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI05 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI05 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI05 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI05 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI05 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI05 = item.DescripcionRechPart,
                            EntidadBloqueoBI05 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI05 = item.fInterv
                        }
                        );

                        // Getdate() is evaluated once per statement, and every mark is its own
                        // statement. Records stamped within one run therefore get non-decreasing
                        // stamps in the order they were processed, which is FechaBloqueo order.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI11")
                    {
                        // Record fields are not all copied by name. FechaBloqueo goes to the
                        // FechaInicio column, FechaDesbloqueo to FechaFin and fInterv to
                        // FechaInterv, while the remaining fields keep their names with the code
                        // appended. Renaming a property of the record model breaks the build here,
                        // but renaming a table column only fails at run time, when this SQL is
                        // sent.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI11 = @FechaInicioBloqueoBI11, FechaFinBloqueoBI11 = @FechaFinBloqueoBI11, ObservacionesBloqueoBI11 = @ObservacionesBloqueoBI11, FechaDenegacionBloqueoBI11 = @FechaDenegacionBloqueoBI11, CausaDenegacionBloqueoBI11 = @CausaDenegacionBloqueoBI11, CodigoEstadoIntBloqueoBI11 = @CodigoEstadoIntBloqueoBI11, DescripcionBloqueoBI11 = @DescripcionBloqueoBI11, DescripcionEstadoIntBloqueoBI11 = @DescripcionEstadoIntBloqueoBI11, DescripcionRechBloqueoBI11 = @DescripcionRechBloqueoBI11, DescripcionRechPartBloqueoBI11 = @DescripcionRechPartBloqueoBI11, EntidadBloqueoBI11 = @EntidadBloqueoBI11, FechaIntervBloqueoBI11 = @FechaIntervBloqueoBI11 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI11 = item.FechaBloqueo,
                            FechaFinBloqueoBI11 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI11 = item.Observaciones,
                            FechaDenegacionBloqueoBI11 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI11 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI11 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI11 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI11 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI11 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI11 = item.DescripcionRechPart,
                            EntidadBloqueoBI11 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI11 = item.fInterv
                        }
                        );

                        // Each kept record with a known code costs one lookup, one summary update
                        // and this mark, plus one insert for the first record of a clearance that
                        // has no row yet. Example: 100 pending records with known codes, spread
                        // over 10 new clearances, issue 100 lookups, 10 inserts, 100 updates and
                        // 100 marks, 310 statements in all, each committed on its own.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI15")
                    {
                        // Dapper binds each @name in the SQL to the anonymous object's property of
                        // the same name. A parameter written in the SQL but missing from the
                        // object is never declared, so SQL Server rejects the statement and the
                        // loop stops. The SQL text and the object must change together when a
                        // column is added or renamed.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI15 = @FechaInicioBloqueoBI15, FechaFinBloqueoBI15 = @FechaFinBloqueoBI15, ObservacionesBloqueoBI15 = @ObservacionesBloqueoBI15, FechaDenegacionBloqueoBI15 = @FechaDenegacionBloqueoBI15, CausaDenegacionBloqueoBI15 = @CausaDenegacionBloqueoBI15, CodigoEstadoIntBloqueoBI15 = @CodigoEstadoIntBloqueoBI15, DescripcionBloqueoBI15 = @DescripcionBloqueoBI15, DescripcionEstadoIntBloqueoBI15 = @DescripcionEstadoIntBloqueoBI15, DescripcionRechBloqueoBI15 = @DescripcionRechBloqueoBI15, DescripcionRechPartBloqueoBI15 = @DescripcionRechPartBloqueoBI15, EntidadBloqueoBI15 = @EntidadBloqueoBI15, FechaIntervBloqueoBI15 = @FechaIntervBloqueoBI15 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI15 = item.FechaBloqueo,
                            FechaFinBloqueoBI15 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI15 = item.Observaciones,
                            FechaDenegacionBloqueoBI15 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI15 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI15 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI15 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI15 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI15 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI15 = item.DescripcionRechPart,
                            EntidadBloqueoBI15 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI15 = item.fInterv
                        }
                        );

                        // Ordering only spans one run. If a record becomes pending after a
                        // newer-dated BI15 record of the same clearance was already transferred in
                        // an earlier run, it is written last and its older values are the ones
                        // that remain.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI17")
                    {
                        // Everything in the row outside the twelve BI17 columns is left untouched,
                        // including NroDespacho and both CUIT columns. When this method creates
                        // the row, the CUIT values come from the earliest-dated kept record for
                        // that clearance in that run, even if that record's code matches no
                        // branch. Later records with other CUIT values do not change them.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI17 = @FechaInicioBloqueoBI17, FechaFinBloqueoBI17 = @FechaFinBloqueoBI17, ObservacionesBloqueoBI17 = @ObservacionesBloqueoBI17, FechaDenegacionBloqueoBI17 = @FechaDenegacionBloqueoBI17, CausaDenegacionBloqueoBI17 = @CausaDenegacionBloqueoBI17, CodigoEstadoIntBloqueoBI17 = @CodigoEstadoIntBloqueoBI17, DescripcionBloqueoBI17 = @DescripcionBloqueoBI17, DescripcionEstadoIntBloqueoBI17 = @DescripcionEstadoIntBloqueoBI17, DescripcionRechBloqueoBI17 = @DescripcionRechBloqueoBI17, DescripcionRechPartBloqueoBI17 = @DescripcionRechPartBloqueoBI17, EntidadBloqueoBI17 = @EntidadBloqueoBI17, FechaIntervBloqueoBI17 = @FechaIntervBloqueoBI17 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI17 = item.FechaBloqueo,
                            FechaFinBloqueoBI17 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI17 = item.Observaciones,
                            FechaDenegacionBloqueoBI17 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI17 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI17 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI17 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI17 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI17 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI17 = item.DescripcionRechPart,
                            EntidadBloqueoBI17 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI17 = item.fInterv
                        }
                        );

                        // The stamp is written here but never read in this method. Which records
                        // come back as pending is decided entirely inside
                        // SeleccionarBloqueosAgrupadosPendientesTransferir.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI18")
                    {
                        // Null record fields are sent as SQL NULL, so an empty field clears the
                        // stored value instead of keeping it. Whether each BI18 column accepts
                        // NULL is up to the table. A rejected value makes this statement throw,
                        // and the loop stops before the record is stamped.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI18 = @FechaInicioBloqueoBI18, FechaFinBloqueoBI18 = @FechaFinBloqueoBI18, ObservacionesBloqueoBI18 = @ObservacionesBloqueoBI18, FechaDenegacionBloqueoBI18 = @FechaDenegacionBloqueoBI18, CausaDenegacionBloqueoBI18 = @CausaDenegacionBloqueoBI18, CodigoEstadoIntBloqueoBI18 = @CodigoEstadoIntBloqueoBI18, DescripcionBloqueoBI18 = @DescripcionBloqueoBI18, DescripcionEstadoIntBloqueoBI18 = @DescripcionEstadoIntBloqueoBI18, DescripcionRechBloqueoBI18 = @DescripcionRechBloqueoBI18, DescripcionRechPartBloqueoBI18 = @DescripcionRechPartBloqueoBI18, EntidadBloqueoBI18 = @EntidadBloqueoBI18, FechaIntervBloqueoBI18 = @FechaIntervBloqueoBI18 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI18 = item.FechaBloqueo,
                            FechaFinBloqueoBI18 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI18 = item.Observaciones,
                            FechaDenegacionBloqueoBI18 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI18 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI18 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI18 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI18 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI18 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI18 = item.DescripcionRechPart,
                            EntidadBloqueoBI18 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI18 = item.fInterv
                        }
                        );

                        // Unlike NroDespacho, CodigoBloqueo is compared without trimming. A code
                        // such as 'BI18 ' with a trailing space matches none of the branches. It
                        // still gets a summary row, because the insert runs before the branch
                        // test, but it gets no column values and no stamp.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI20")
                    {
                        // Example: two BI20 records for one clearance, one with FechaBloqueo T1
                        // and one with T2, where T1 < T2. Whatever order the procedure returns
                        // them in, the T1 record is applied first and the T2 record second, so the
                        // BI20 columns end with T2's values. Only the sort key decides this, so a
                        // later FechaDesbloqueo on the T1 record does not make it win.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI20 = @FechaInicioBloqueoBI20, FechaFinBloqueoBI20 = @FechaFinBloqueoBI20, ObservacionesBloqueoBI20 = @ObservacionesBloqueoBI20, FechaDenegacionBloqueoBI20 = @FechaDenegacionBloqueoBI20, CausaDenegacionBloqueoBI20 = @CausaDenegacionBloqueoBI20, CodigoEstadoIntBloqueoBI20 = @CodigoEstadoIntBloqueoBI20, DescripcionBloqueoBI20 = @DescripcionBloqueoBI20, DescripcionEstadoIntBloqueoBI20 = @DescripcionEstadoIntBloqueoBI20, DescripcionRechBloqueoBI20 = @DescripcionRechBloqueoBI20, DescripcionRechPartBloqueoBI20 = @DescripcionRechPartBloqueoBI20, EntidadBloqueoBI20 = @EntidadBloqueoBI20, FechaIntervBloqueoBI20 = @FechaIntervBloqueoBI20 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI20 = item.FechaBloqueo,
                            FechaFinBloqueoBI20 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI20 = item.Observaciones,
                            FechaDenegacionBloqueoBI20 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI20 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI20 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI20 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI20 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI20 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI20 = item.DescripcionRechPart,
                            EntidadBloqueoBI20 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI20 = item.fInterv
                        }
                        );

                        // Stamping a record does not remove it from Bloqueos, because the list was
                        // read in full before the loop. Every record in it is processed in this
                        // run even after others are stamped, and records that become pending
                        // during the run wait for the next call.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI30")
                    {
                        // The despacho object fetched earlier is only tested for null. None of its
                        // stored values are read or merged, so each branch writes from the current
                        // record alone and the outcome depends only on whether a row was found.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI30 = @FechaInicioBloqueoBI30, FechaFinBloqueoBI30 = @FechaFinBloqueoBI30, ObservacionesBloqueoBI30 = @ObservacionesBloqueoBI30, FechaDenegacionBloqueoBI30 = @FechaDenegacionBloqueoBI30, CausaDenegacionBloqueoBI30 = @CausaDenegacionBloqueoBI30, CodigoEstadoIntBloqueoBI30 = @CodigoEstadoIntBloqueoBI30, DescripcionBloqueoBI30 = @DescripcionBloqueoBI30, DescripcionEstadoIntBloqueoBI30 = @DescripcionEstadoIntBloqueoBI30, DescripcionRechBloqueoBI30 = @DescripcionRechBloqueoBI30, DescripcionRechPartBloqueoBI30 = @DescripcionRechPartBloqueoBI30, EntidadBloqueoBI30 = @EntidadBloqueoBI30, FechaIntervBloqueoBI30 = @FechaIntervBloqueoBI30 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI30 = item.FechaBloqueo,
                            FechaFinBloqueoBI30 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI30 = item.Observaciones,
                            FechaDenegacionBloqueoBI30 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI30 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI30 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI30 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI30 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI30 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI30 = item.DescripcionRechPart,
                            EntidadBloqueoBI30 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI30 = item.fInterv
                        }
                        );

                        // Because every statement commits separately, a Seleccionar call made
                        // between the summary update and this mark already returns the new BI30
                        // values while the source record is still unstamped.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI31")
                    {
                        // Clearance numbers that differ only by surrounding whitespace share one
                        // summary row. Example: records with NroDespacho 'X ' and ' X' both trim
                        // to 'X', so the lookup and this update target the same row, and of the
                        // two BI31 records, the later-dated one leaves its values.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI31 = @FechaInicioBloqueoBI31, FechaFinBloqueoBI31 = @FechaFinBloqueoBI31, ObservacionesBloqueoBI31 = @ObservacionesBloqueoBI31, FechaDenegacionBloqueoBI31 = @FechaDenegacionBloqueoBI31, CausaDenegacionBloqueoBI31 = @CausaDenegacionBloqueoBI31, CodigoEstadoIntBloqueoBI31 = @CodigoEstadoIntBloqueoBI31, DescripcionBloqueoBI31 = @DescripcionBloqueoBI31, DescripcionEstadoIntBloqueoBI31 = @DescripcionEstadoIntBloqueoBI31, DescripcionRechBloqueoBI31 = @DescripcionRechBloqueoBI31, DescripcionRechPartBloqueoBI31 = @DescripcionRechPartBloqueoBI31, EntidadBloqueoBI31 = @EntidadBloqueoBI31, FechaIntervBloqueoBI31 = @FechaIntervBloqueoBI31 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI31 = item.FechaBloqueo,
                            FechaFinBloqueoBI31 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI31 = item.Observaciones,
                            FechaDenegacionBloqueoBI31 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI31 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI31 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI31 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI31 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI31 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI31 = item.DescripcionRechPart,
                            EntidadBloqueoBI31 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI31 = item.fInterv
                        }
                        );

                        // item.ID is the only value sent. The clearance number and code are not
                        // part of the filter, so stamping one record never touches another record
                        // of the same clearance or code.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI32")
                    {
                        // Trace for a clearance seen for the first time with a BI32 record: the
                        // lookup returns null, the insert creates the row with the number and both
                        // CUIT values, and this update then fills the twelve BI32 columns. A
                        // second BI32 record for the same clearance later in the run finds that
                        // row and skips the insert.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI32 = @FechaInicioBloqueoBI32, FechaFinBloqueoBI32 = @FechaFinBloqueoBI32, ObservacionesBloqueoBI32 = @ObservacionesBloqueoBI32, FechaDenegacionBloqueoBI32 = @FechaDenegacionBloqueoBI32, CausaDenegacionBloqueoBI32 = @CausaDenegacionBloqueoBI32, CodigoEstadoIntBloqueoBI32 = @CodigoEstadoIntBloqueoBI32, DescripcionBloqueoBI32 = @DescripcionBloqueoBI32, DescripcionEstadoIntBloqueoBI32 = @DescripcionEstadoIntBloqueoBI32, DescripcionRechBloqueoBI32 = @DescripcionRechBloqueoBI32, DescripcionRechPartBloqueoBI32 = @DescripcionRechPartBloqueoBI32, EntidadBloqueoBI32 = @EntidadBloqueoBI32, FechaIntervBloqueoBI32 = @FechaIntervBloqueoBI32 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI32 = item.FechaBloqueo,
                            FechaFinBloqueoBI32 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI32 = item.Observaciones,
                            FechaDenegacionBloqueoBI32 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI32 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI32 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI32 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI32 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI32 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI32 = item.DescripcionRechPart,
                            EntidadBloqueoBI32 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI32 = item.fInterv
                        }
                        );

                        // This method stores no record ID on the summary row. What links a summary
                        // row to its sources here is the shared clearance number and the stamp on
                        // each source record.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI33")
                    {
                        // The whole statement is a single string literal. Adding a column for this
                        // code means adding it to the SET list and adding a property of the same
                        // name to the object below. The other branches do not share this text, so
                        // each code's statement has to be edited separately.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI33 = @FechaInicioBloqueoBI33, FechaFinBloqueoBI33 = @FechaFinBloqueoBI33, ObservacionesBloqueoBI33 = @ObservacionesBloqueoBI33, FechaDenegacionBloqueoBI33 = @FechaDenegacionBloqueoBI33, CausaDenegacionBloqueoBI33 = @CausaDenegacionBloqueoBI33, CodigoEstadoIntBloqueoBI33 = @CodigoEstadoIntBloqueoBI33, DescripcionBloqueoBI33 = @DescripcionBloqueoBI33, DescripcionEstadoIntBloqueoBI33 = @DescripcionEstadoIntBloqueoBI33, DescripcionRechBloqueoBI33 = @DescripcionRechBloqueoBI33, DescripcionRechPartBloqueoBI33 = @DescripcionRechPartBloqueoBI33, EntidadBloqueoBI33 = @EntidadBloqueoBI33, FechaIntervBloqueoBI33 = @FechaIntervBloqueoBI33 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI33 = item.FechaBloqueo,
                            FechaFinBloqueoBI33 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI33 = item.Observaciones,
                            FechaDenegacionBloqueoBI33 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI33 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI33 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI33 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI33 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI33 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI33 = item.DescripcionRechPart,
                            EntidadBloqueoBI33 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI33 = item.fInterv
                        }
                        );

                        // A record with a known code is stamped at most once per run, because it
                        // passes through exactly one branch and each branch issues one mark.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI34")
                    {
                        // The else-if chain compares CodigoBloqueo against each literal in turn
                        // until one matches. Each code appears once, so the branch order does not
                        // change which columns are written. It only means that codes further down,
                        // like this one, are reached after more comparisons.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI34 = @FechaInicioBloqueoBI34, FechaFinBloqueoBI34 = @FechaFinBloqueoBI34, ObservacionesBloqueoBI34 = @ObservacionesBloqueoBI34, FechaDenegacionBloqueoBI34 = @FechaDenegacionBloqueoBI34, CausaDenegacionBloqueoBI34 = @CausaDenegacionBloqueoBI34, CodigoEstadoIntBloqueoBI34 = @CodigoEstadoIntBloqueoBI34, DescripcionBloqueoBI34 = @DescripcionBloqueoBI34, DescripcionEstadoIntBloqueoBI34 = @DescripcionEstadoIntBloqueoBI34, DescripcionRechBloqueoBI34 = @DescripcionRechBloqueoBI34, DescripcionRechPartBloqueoBI34 = @DescripcionRechPartBloqueoBI34, EntidadBloqueoBI34 = @EntidadBloqueoBI34, FechaIntervBloqueoBI34 = @FechaIntervBloqueoBI34 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI34 = item.FechaBloqueo,
                            FechaFinBloqueoBI34 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI34 = item.Observaciones,
                            FechaDenegacionBloqueoBI34 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI34 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI34 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI34 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI34 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI34 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI34 = item.DescripcionRechPart,
                            EntidadBloqueoBI34 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI34 = item.fInterv
                        }
                        );

                        // item.ID comes from the same object that supplied the values just
                        // written. The stamp therefore lands on the record whose data went into
                        // the BI34 columns, not on another pending record of the same clearance.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI38")
                    {
                        // The WHERE clause matches every row carrying this clearance number. If
                        // several summary rows share the number, all of them receive the BI38
                        // values, although Seleccionar only returns the first one.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI38 = @FechaInicioBloqueoBI38, FechaFinBloqueoBI38 = @FechaFinBloqueoBI38, ObservacionesBloqueoBI38 = @ObservacionesBloqueoBI38, FechaDenegacionBloqueoBI38 = @FechaDenegacionBloqueoBI38, CausaDenegacionBloqueoBI38 = @CausaDenegacionBloqueoBI38, CodigoEstadoIntBloqueoBI38 = @CodigoEstadoIntBloqueoBI38, DescripcionBloqueoBI38 = @DescripcionBloqueoBI38, DescripcionEstadoIntBloqueoBI38 = @DescripcionEstadoIntBloqueoBI38, DescripcionRechBloqueoBI38 = @DescripcionRechBloqueoBI38, DescripcionRechPartBloqueoBI38 = @DescripcionRechPartBloqueoBI38, EntidadBloqueoBI38 = @EntidadBloqueoBI38, FechaIntervBloqueoBI38 = @FechaIntervBloqueoBI38 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI38 = item.FechaBloqueo,
                            FechaFinBloqueoBI38 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI38 = item.Observaciones,
                            FechaDenegacionBloqueoBI38 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI38 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI38 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI38 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI38 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI38 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI38 = item.DescripcionRechPart,
                            EntidadBloqueoBI38 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI38 = item.fInterv
                        }
                        );

                        // Getdate() returns the server's local date and time rather than UTC, so
                        // the stamp is in the server's time zone, not the client's.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI39")
                    {
                        // The column suffix in the SET list is what ties this branch to its code.
                        // The literal in the condition and the suffix must name the same code, or
                        // the record's values land in another code's columns.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI39 = @FechaInicioBloqueoBI39, FechaFinBloqueoBI39 = @FechaFinBloqueoBI39, ObservacionesBloqueoBI39 = @ObservacionesBloqueoBI39, FechaDenegacionBloqueoBI39 = @FechaDenegacionBloqueoBI39, CausaDenegacionBloqueoBI39 = @CausaDenegacionBloqueoBI39, CodigoEstadoIntBloqueoBI39 = @CodigoEstadoIntBloqueoBI39, DescripcionBloqueoBI39 = @DescripcionBloqueoBI39, DescripcionEstadoIntBloqueoBI39 = @DescripcionEstadoIntBloqueoBI39, DescripcionRechBloqueoBI39 = @DescripcionRechBloqueoBI39, DescripcionRechPartBloqueoBI39 = @DescripcionRechPartBloqueoBI39, EntidadBloqueoBI39 = @EntidadBloqueoBI39, FechaIntervBloqueoBI39 = @FechaIntervBloqueoBI39 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI39 = item.FechaBloqueo,
                            FechaFinBloqueoBI39 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI39 = item.Observaciones,
                            FechaDenegacionBloqueoBI39 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI39 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI39 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI39 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI39 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI39 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI39 = item.DescripcionRechPart,
                            EntidadBloqueoBI39 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI39 = item.fInterv
                        }
                        );

                        // Each mark commits at once as its own implicit transaction. Other
                        // sessions see the record as transferred immediately, before the rest of
                        // the run finishes.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI41")
                    {
                        // Worked count: the statement carries 13 parameters, the twelve BI41
                        // values plus the clearance number used in the WHERE clause. The anonymous
                        // object supplies exactly those 13 properties.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI41 = @FechaInicioBloqueoBI41, FechaFinBloqueoBI41 = @FechaFinBloqueoBI41, ObservacionesBloqueoBI41 = @ObservacionesBloqueoBI41, FechaDenegacionBloqueoBI41 = @FechaDenegacionBloqueoBI41, CausaDenegacionBloqueoBI41 = @CausaDenegacionBloqueoBI41, CodigoEstadoIntBloqueoBI41 = @CodigoEstadoIntBloqueoBI41, DescripcionBloqueoBI41 = @DescripcionBloqueoBI41, DescripcionEstadoIntBloqueoBI41 = @DescripcionEstadoIntBloqueoBI41, DescripcionRechBloqueoBI41 = @DescripcionRechBloqueoBI41, DescripcionRechPartBloqueoBI41 = @DescripcionRechPartBloqueoBI41, EntidadBloqueoBI41 = @EntidadBloqueoBI41, FechaIntervBloqueoBI41 = @FechaIntervBloqueoBI41 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI41 = item.FechaBloqueo,
                            FechaFinBloqueoBI41 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI41 = item.Observaciones,
                            FechaDenegacionBloqueoBI41 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI41 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI41 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI41 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI41 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI41 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI41 = item.DescripcionRechPart,
                            EntidadBloqueoBI41 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI41 = item.fInterv
                        }
                        );

                        // An exception from this mark leaves the method immediately. The using
                        // declaration still disposes the connection, and records later in the
                        // sorted list are not touched in this run.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI48")
                    {
                        // The values written here are what Seleccionar later returns. Its Select *
                        // maps each BI48 column onto the Despacho_BloqueosAgrupados property of
                        // the same name.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI48 = @FechaInicioBloqueoBI48, FechaFinBloqueoBI48 = @FechaFinBloqueoBI48, ObservacionesBloqueoBI48 = @ObservacionesBloqueoBI48, FechaDenegacionBloqueoBI48 = @FechaDenegacionBloqueoBI48, CausaDenegacionBloqueoBI48 = @CausaDenegacionBloqueoBI48, CodigoEstadoIntBloqueoBI48 = @CodigoEstadoIntBloqueoBI48, DescripcionBloqueoBI48 = @DescripcionBloqueoBI48, DescripcionEstadoIntBloqueoBI48 = @DescripcionEstadoIntBloqueoBI48, DescripcionRechBloqueoBI48 = @DescripcionRechBloqueoBI48, DescripcionRechPartBloqueoBI48 = @DescripcionRechPartBloqueoBI48, EntidadBloqueoBI48 = @EntidadBloqueoBI48, FechaIntervBloqueoBI48 = @FechaIntervBloqueoBI48 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI48 = item.FechaBloqueo,
                            FechaFinBloqueoBI48 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI48 = item.Observaciones,
                            FechaDenegacionBloqueoBI48 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI48 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI48 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI48 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI48 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI48 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI48 = item.DescripcionRechPart,
                            EntidadBloqueoBI48 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI48 = item.fInterv
                        }
                        );

                        // The stamp is written even when the update wrote values identical to
                        // those already stored. Being stamped means the record was applied, not
                        // that the summary actually changed.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "BI55")
                    {
                        // The summary update leaves Despacho_Bloqueos as it is. The source
                        // record's own fields are never changed by this method, and only the
                        // following mark writes to that table.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoBI55 = @FechaInicioBloqueoBI55, FechaFinBloqueoBI55 = @FechaFinBloqueoBI55, ObservacionesBloqueoBI55 = @ObservacionesBloqueoBI55, FechaDenegacionBloqueoBI55 = @FechaDenegacionBloqueoBI55, CausaDenegacionBloqueoBI55 = @CausaDenegacionBloqueoBI55, CodigoEstadoIntBloqueoBI55 = @CodigoEstadoIntBloqueoBI55, DescripcionBloqueoBI55 = @DescripcionBloqueoBI55, DescripcionEstadoIntBloqueoBI55 = @DescripcionEstadoIntBloqueoBI55, DescripcionRechBloqueoBI55 = @DescripcionRechBloqueoBI55, DescripcionRechPartBloqueoBI55 = @DescripcionRechPartBloqueoBI55, EntidadBloqueoBI55 = @EntidadBloqueoBI55, FechaIntervBloqueoBI55 = @FechaIntervBloqueoBI55 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoBI55 = item.FechaBloqueo,
                            FechaFinBloqueoBI55 = item.FechaDesbloqueo,
                            ObservacionesBloqueoBI55 = item.Observaciones,
                            FechaDenegacionBloqueoBI55 = item.FechaDenegacion,
                            CausaDenegacionBloqueoBI55 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoBI55 = item.CodigoEstadoInt,
                            DescripcionBloqueoBI55 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoBI55 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoBI55 = item.DescripcionRech,
                            DescripcionRechPartBloqueoBI55 = item.DescripcionRechPart,
                            EntidadBloqueoBI55 = item.EntidadBloqueo,
                            FechaIntervBloqueoBI55 = item.fInterv
                        }
                        );

                        // Because an exception stops the loop, the failed record and every record
                        // after it are retried together in the next run, again in date order. With
                        // the same pending records, that run ends with the same column values an
                        // uninterrupted run would have produced.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "CIPE")
                    {
                        // Worked count: the chain recognises 30 codes, each with twelve columns,
                        // for 360 per-code columns besides the key and the two CUIT columns. Each
                        // branch touches exactly one of those sets.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoCIPE = @FechaInicioBloqueoCIPE, FechaFinBloqueoCIPE = @FechaFinBloqueoCIPE, ObservacionesBloqueoCIPE = @ObservacionesBloqueoCIPE, FechaDenegacionBloqueoCIPE = @FechaDenegacionBloqueoCIPE, CausaDenegacionBloqueoCIPE = @CausaDenegacionBloqueoCIPE, CodigoEstadoIntBloqueoCIPE = @CodigoEstadoIntBloqueoCIPE, DescripcionBloqueoCIPE = @DescripcionBloqueoCIPE, DescripcionEstadoIntBloqueoCIPE = @DescripcionEstadoIntBloqueoCIPE, DescripcionRechBloqueoCIPE = @DescripcionRechBloqueoCIPE, DescripcionRechPartBloqueoCIPE = @DescripcionRechPartBloqueoCIPE, EntidadBloqueoCIPE = @EntidadBloqueoCIPE, FechaIntervBloqueoCIPE = @FechaIntervBloqueoCIPE where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoCIPE = item.FechaBloqueo,
                            FechaFinBloqueoCIPE = item.FechaDesbloqueo,
                            ObservacionesBloqueoCIPE = item.Observaciones,
                            FechaDenegacionBloqueoCIPE = item.FechaDenegacion,
                            CausaDenegacionBloqueoCIPE = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoCIPE = item.CodigoEstadoInt,
                            DescripcionBloqueoCIPE = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoCIPE = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoCIPE = item.DescripcionRech,
                            DescripcionRechPartBloqueoCIPE = item.DescripcionRechPart,
                            EntidadBloqueoCIPE = item.EntidadBloqueo,
                            FechaIntervBloqueoCIPE = item.fInterv
                        }
                        );

                        // For a clearance with records under several codes, each record is stamped
                        // as soon as its own branch finishes. Partway through a run, some records
                        // of that clearance can therefore be stamped while others are still
                        // pending.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "DENU")
                    {
                        // FechaDenegacionBloqueoDENU and CausaDenegacionBloqueoDENU are set in the
                        // same statement from the same record. After each update, the denial date
                        // and its cause in this row always come from one record.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoDENU = @FechaInicioBloqueoDENU, FechaFinBloqueoDENU = @FechaFinBloqueoDENU, ObservacionesBloqueoDENU = @ObservacionesBloqueoDENU, FechaDenegacionBloqueoDENU = @FechaDenegacionBloqueoDENU, CausaDenegacionBloqueoDENU = @CausaDenegacionBloqueoDENU, CodigoEstadoIntBloqueoDENU = @CodigoEstadoIntBloqueoDENU, DescripcionBloqueoDENU = @DescripcionBloqueoDENU, DescripcionEstadoIntBloqueoDENU = @DescripcionEstadoIntBloqueoDENU, DescripcionRechBloqueoDENU = @DescripcionRechBloqueoDENU, DescripcionRechPartBloqueoDENU = @DescripcionRechPartBloqueoDENU, EntidadBloqueoDENU = @EntidadBloqueoDENU, FechaIntervBloqueoDENU = @FechaIntervBloqueoDENU where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoDENU = item.FechaBloqueo,
                            FechaFinBloqueoDENU = item.FechaDesbloqueo,
                            ObservacionesBloqueoDENU = item.Observaciones,
                            FechaDenegacionBloqueoDENU = item.FechaDenegacion,
                            CausaDenegacionBloqueoDENU = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoDENU = item.CodigoEstadoInt,
                            DescripcionBloqueoDENU = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoDENU = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoDENU = item.DescripcionRech,
                            DescripcionRechPartBloqueoDENU = item.DescripcionRechPart,
                            EntidadBloqueoDENU = item.EntidadBloqueo,
                            FechaIntervBloqueoDENU = item.fInterv
                        }
                        );

                        // Marking depends only on the code branch being matched, not on the
                        // record's fields. A DENU record whose value fields are all null is still
                        // applied and stamped.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "DIGI")
                    {
                        // Start and end dates are replaced together. Example: an earlier DIGI
                        // record had FechaDesbloqueo set and a later one has none. After the later
                        // record, FechaFinBloqueoDIGI is NULL while FechaInicioBloqueoDIGI holds
                        // the later record's start date.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoDIGI = @FechaInicioBloqueoDIGI, FechaFinBloqueoDIGI = @FechaFinBloqueoDIGI, ObservacionesBloqueoDIGI = @ObservacionesBloqueoDIGI, FechaDenegacionBloqueoDIGI = @FechaDenegacionBloqueoDIGI, CausaDenegacionBloqueoDIGI = @CausaDenegacionBloqueoDIGI, CodigoEstadoIntBloqueoDIGI = @CodigoEstadoIntBloqueoDIGI, DescripcionBloqueoDIGI = @DescripcionBloqueoDIGI, DescripcionEstadoIntBloqueoDIGI = @DescripcionEstadoIntBloqueoDIGI, DescripcionRechBloqueoDIGI = @DescripcionRechBloqueoDIGI, DescripcionRechPartBloqueoDIGI = @DescripcionRechPartBloqueoDIGI, EntidadBloqueoDIGI = @EntidadBloqueoDIGI, FechaIntervBloqueoDIGI = @FechaIntervBloqueoDIGI where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoDIGI = item.FechaBloqueo,
                            FechaFinBloqueoDIGI = item.FechaDesbloqueo,
                            ObservacionesBloqueoDIGI = item.Observaciones,
                            FechaDenegacionBloqueoDIGI = item.FechaDenegacion,
                            CausaDenegacionBloqueoDIGI = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoDIGI = item.CodigoEstadoInt,
                            DescripcionBloqueoDIGI = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoDIGI = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoDIGI = item.DescripcionRech,
                            DescripcionRechPartBloqueoDIGI = item.DescripcionRechPart,
                            EntidadBloqueoDIGI = item.EntidadBloqueo,
                            FechaIntervBloqueoDIGI = item.fInterv
                        }
                        );

                        // Records are stamped one by one rather than all in one statement at the
                        // end. A run that stops partway has therefore already recorded which of
                        // its records were applied.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "LIQM")
                    {
                        // The new values are not compared with those already stored. The update is
                        // sent for every LIQM record, even when it rewrites exactly the same
                        // values.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoLIQM = @FechaInicioBloqueoLIQM, FechaFinBloqueoLIQM = @FechaFinBloqueoLIQM, ObservacionesBloqueoLIQM = @ObservacionesBloqueoLIQM, FechaDenegacionBloqueoLIQM = @FechaDenegacionBloqueoLIQM, CausaDenegacionBloqueoLIQM = @CausaDenegacionBloqueoLIQM, CodigoEstadoIntBloqueoLIQM = @CodigoEstadoIntBloqueoLIQM, DescripcionBloqueoLIQM = @DescripcionBloqueoLIQM, DescripcionEstadoIntBloqueoLIQM = @DescripcionEstadoIntBloqueoLIQM, DescripcionRechBloqueoLIQM = @DescripcionRechBloqueoLIQM, DescripcionRechPartBloqueoLIQM = @DescripcionRechPartBloqueoLIQM, EntidadBloqueoLIQM = @EntidadBloqueoLIQM, FechaIntervBloqueoLIQM = @FechaIntervBloqueoLIQM where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoLIQM = item.FechaBloqueo,
                            FechaFinBloqueoLIQM = item.FechaDesbloqueo,
                            ObservacionesBloqueoLIQM = item.Observaciones,
                            FechaDenegacionBloqueoLIQM = item.FechaDenegacion,
                            CausaDenegacionBloqueoLIQM = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoLIQM = item.CodigoEstadoInt,
                            DescripcionBloqueoLIQM = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoLIQM = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoLIQM = item.DescripcionRech,
                            DescripcionRechPartBloqueoLIQM = item.DescripcionRechPart,
                            EntidadBloqueoLIQM = item.EntidadBloqueo,
                            FechaIntervBloqueoLIQM = item.fInterv
                        }
                        );

                        // No check runs between the summary update and this mark, so once the
                        // update returns without an exception, the mark is always attempted.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "NDFC")
                    {
                        // Trim is applied inside the parameter object. item.NroDespacho itself
                        // keeps its original value, and the record in Despacho_Bloqueos keeps any
                        // surrounding whitespace it had.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoNDFC = @FechaInicioBloqueoNDFC, FechaFinBloqueoNDFC = @FechaFinBloqueoNDFC, ObservacionesBloqueoNDFC = @ObservacionesBloqueoNDFC, FechaDenegacionBloqueoNDFC = @FechaDenegacionBloqueoNDFC, CausaDenegacionBloqueoNDFC = @CausaDenegacionBloqueoNDFC, CodigoEstadoIntBloqueoNDFC = @CodigoEstadoIntBloqueoNDFC, DescripcionBloqueoNDFC = @DescripcionBloqueoNDFC, DescripcionEstadoIntBloqueoNDFC = @DescripcionEstadoIntBloqueoNDFC, DescripcionRechBloqueoNDFC = @DescripcionRechBloqueoNDFC, DescripcionRechPartBloqueoNDFC = @DescripcionRechPartBloqueoNDFC, EntidadBloqueoNDFC = @EntidadBloqueoNDFC, FechaIntervBloqueoNDFC = @FechaIntervBloqueoNDFC where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoNDFC = item.FechaBloqueo,
                            FechaFinBloqueoNDFC = item.FechaDesbloqueo,
                            ObservacionesBloqueoNDFC = item.Observaciones,
                            FechaDenegacionBloqueoNDFC = item.FechaDenegacion,
                            CausaDenegacionBloqueoNDFC = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoNDFC = item.CodigoEstadoInt,
                            DescripcionBloqueoNDFC = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoNDFC = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoNDFC = item.DescripcionRech,
                            DescripcionRechPartBloqueoNDFC = item.DescripcionRechPart,
                            EntidadBloqueoNDFC = item.EntidadBloqueo,
                            FechaIntervBloqueoNDFC = item.fInterv
                        }
                        );

                        // TransferidoBloqueosAgrupados is overwritten, not appended. If the same
                        // record is stamped again in a later run, only the newest stamp remains.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "NDRR")
                    {
                        // If this update throws, for example because a value does not fit its
                        // column, the exception leaves the method at once. The using declaration
                        // disposes the connection, and the NDRR record stays unstamped.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoNDRR = @FechaInicioBloqueoNDRR, FechaFinBloqueoNDRR = @FechaFinBloqueoNDRR, ObservacionesBloqueoNDRR = @ObservacionesBloqueoNDRR, FechaDenegacionBloqueoNDRR = @FechaDenegacionBloqueoNDRR, CausaDenegacionBloqueoNDRR = @CausaDenegacionBloqueoNDRR, CodigoEstadoIntBloqueoNDRR = @CodigoEstadoIntBloqueoNDRR, DescripcionBloqueoNDRR = @DescripcionBloqueoNDRR, DescripcionEstadoIntBloqueoNDRR = @DescripcionEstadoIntBloqueoNDRR, DescripcionRechBloqueoNDRR = @DescripcionRechBloqueoNDRR, DescripcionRechPartBloqueoNDRR = @DescripcionRechPartBloqueoNDRR, EntidadBloqueoNDRR = @EntidadBloqueoNDRR, FechaIntervBloqueoNDRR = @FechaIntervBloqueoNDRR where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoNDRR = item.FechaBloqueo,
                            FechaFinBloqueoNDRR = item.FechaDesbloqueo,
                            ObservacionesBloqueoNDRR = item.Observaciones,
                            FechaDenegacionBloqueoNDRR = item.FechaDenegacion,
                            CausaDenegacionBloqueoNDRR = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoNDRR = item.CodigoEstadoInt,
                            DescripcionBloqueoNDRR = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoNDRR = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoNDRR = item.DescripcionRech,
                            DescripcionRechPartBloqueoNDRR = item.DescripcionRechPart,
                            EntidadBloqueoNDRR = item.EntidadBloqueo,
                            FechaIntervBloqueoNDRR = item.fInterv
                        }
                        );

                        // Each record costs several round trips before its stamp, so for a large
                        // run the stamps spread over time. They show when each record was applied,
                        // not when the run began.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "OPFI")
                    {
                        // The method never opens the connection itself, so Dapper opens it for
                        // this statement and closes it afterwards. With pooling the physical
                        // connection is usually reused, but no session state carries over from one
                        // statement to the next.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoOPFI = @FechaInicioBloqueoOPFI, FechaFinBloqueoOPFI = @FechaFinBloqueoOPFI, ObservacionesBloqueoOPFI = @ObservacionesBloqueoOPFI, FechaDenegacionBloqueoOPFI = @FechaDenegacionBloqueoOPFI, CausaDenegacionBloqueoOPFI = @CausaDenegacionBloqueoOPFI, CodigoEstadoIntBloqueoOPFI = @CodigoEstadoIntBloqueoOPFI, DescripcionBloqueoOPFI = @DescripcionBloqueoOPFI, DescripcionEstadoIntBloqueoOPFI = @DescripcionEstadoIntBloqueoOPFI, DescripcionRechBloqueoOPFI = @DescripcionRechBloqueoOPFI, DescripcionRechPartBloqueoOPFI = @DescripcionRechPartBloqueoOPFI, EntidadBloqueoOPFI = @EntidadBloqueoOPFI, FechaIntervBloqueoOPFI = @FechaIntervBloqueoOPFI where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoOPFI = item.FechaBloqueo,
                            FechaFinBloqueoOPFI = item.FechaDesbloqueo,
                            ObservacionesBloqueoOPFI = item.Observaciones,
                            FechaDenegacionBloqueoOPFI = item.FechaDenegacion,
                            CausaDenegacionBloqueoOPFI = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoOPFI = item.CodigoEstadoInt,
                            DescripcionBloqueoOPFI = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoOPFI = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoOPFI = item.DescripcionRech,
                            DescripcionRechPartBloqueoOPFI = item.DescripcionRechPart,
                            EntidadBloqueoOPFI = item.EntidadBloqueo,
                            FechaIntervBloqueoOPFI = item.fInterv
                        }
                        );

                        // The stamp does not record which code's columns received the record's
                        // data. That link exists only through the record's own CodigoBloqueo.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "OTRO")
                    {
                        // OTRO is matched as one more exact literal, not as a catch-all. Records
                        // whose code is not in this chain are never routed to the OTRO columns.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoOTRO = @FechaInicioBloqueoOTRO, FechaFinBloqueoOTRO = @FechaFinBloqueoOTRO, ObservacionesBloqueoOTRO = @ObservacionesBloqueoOTRO, FechaDenegacionBloqueoOTRO = @FechaDenegacionBloqueoOTRO, CausaDenegacionBloqueoOTRO = @CausaDenegacionBloqueoOTRO, CodigoEstadoIntBloqueoOTRO = @CodigoEstadoIntBloqueoOTRO, DescripcionBloqueoOTRO = @DescripcionBloqueoOTRO, DescripcionEstadoIntBloqueoOTRO = @DescripcionEstadoIntBloqueoOTRO, DescripcionRechBloqueoOTRO = @DescripcionRechBloqueoOTRO, DescripcionRechPartBloqueoOTRO = @DescripcionRechPartBloqueoOTRO, EntidadBloqueoOTRO = @EntidadBloqueoOTRO, FechaIntervBloqueoOTRO = @FechaIntervBloqueoOTRO where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoOTRO = item.FechaBloqueo,
                            FechaFinBloqueoOTRO = item.FechaDesbloqueo,
                            ObservacionesBloqueoOTRO = item.Observaciones,
                            FechaDenegacionBloqueoOTRO = item.FechaDenegacion,
                            CausaDenegacionBloqueoOTRO = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoOTRO = item.CodigoEstadoInt,
                            DescripcionBloqueoOTRO = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoOTRO = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoOTRO = item.DescripcionRech,
                            DescripcionRechPartBloqueoOTRO = item.DescripcionRechPart,
                            EntidadBloqueoOTRO = item.EntidadBloqueo,
                            FechaIntervBloqueoOTRO = item.fInterv
                        }
                        );

                        // Stamping changes only TransferidoBloqueosAgrupados. CodigoBloqueo and
                        // every other field of the record stay as they were read.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "PRES")
                    {
                        // The values come from the list read at the start of the run. Changes made
                        // to the source record after that read are not seen until a later run
                        // returns it again.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoPRES = @FechaInicioBloqueoPRES, FechaFinBloqueoPRES = @FechaFinBloqueoPRES, ObservacionesBloqueoPRES = @ObservacionesBloqueoPRES, FechaDenegacionBloqueoPRES = @FechaDenegacionBloqueoPRES, CausaDenegacionBloqueoPRES = @CausaDenegacionBloqueoPRES, CodigoEstadoIntBloqueoPRES = @CodigoEstadoIntBloqueoPRES, DescripcionBloqueoPRES = @DescripcionBloqueoPRES, DescripcionEstadoIntBloqueoPRES = @DescripcionEstadoIntBloqueoPRES, DescripcionRechBloqueoPRES = @DescripcionRechBloqueoPRES, DescripcionRechPartBloqueoPRES = @DescripcionRechPartBloqueoPRES, EntidadBloqueoPRES = @EntidadBloqueoPRES, FechaIntervBloqueoPRES = @FechaIntervBloqueoPRES where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoPRES = item.FechaBloqueo,
                            FechaFinBloqueoPRES = item.FechaDesbloqueo,
                            ObservacionesBloqueoPRES = item.Observaciones,
                            FechaDenegacionBloqueoPRES = item.FechaDenegacion,
                            CausaDenegacionBloqueoPRES = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoPRES = item.CodigoEstadoInt,
                            DescripcionBloqueoPRES = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoPRES = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoPRES = item.DescripcionRech,
                            DescripcionRechPartBloqueoPRES = item.DescripcionRechPart,
                            EntidadBloqueoPRES = item.EntidadBloqueo,
                            FechaIntervBloqueoPRES = item.fInterv
                        }
                        );

                        // If the process stops between the summary update and this mark, the PRES
                        // values are already committed while the record is still pending. A later
                        // run that returns it again writes them a second time.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "R325")
                    {
                        // Trace for one run: two R325 records for clearance X, at T1 and T2, plus
                        // one record with a blank number. The blank one is skipped wherever it
                        // sorts. The T1 record inserts row X if it is missing and writes these
                        // columns, and the T2 record finds row X and overwrites them. Two stamps
                        // are written and the blank record stays unstamped.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoR325 = @FechaInicioBloqueoR325, FechaFinBloqueoR325 = @FechaFinBloqueoR325, ObservacionesBloqueoR325 = @ObservacionesBloqueoR325, FechaDenegacionBloqueoR325 = @FechaDenegacionBloqueoR325, CausaDenegacionBloqueoR325 = @CausaDenegacionBloqueoR325, CodigoEstadoIntBloqueoR325 = @CodigoEstadoIntBloqueoR325, DescripcionBloqueoR325 = @DescripcionBloqueoR325, DescripcionEstadoIntBloqueoR325 = @DescripcionEstadoIntBloqueoR325, DescripcionRechBloqueoR325 = @DescripcionRechBloqueoR325, DescripcionRechPartBloqueoR325 = @DescripcionRechPartBloqueoR325, EntidadBloqueoR325 = @EntidadBloqueoR325, FechaIntervBloqueoR325 = @FechaIntervBloqueoR325 where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoR325 = item.FechaBloqueo,
                            FechaFinBloqueoR325 = item.FechaDesbloqueo,
                            ObservacionesBloqueoR325 = item.Observaciones,
                            FechaDenegacionBloqueoR325 = item.FechaDenegacion,
                            CausaDenegacionBloqueoR325 = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoR325 = item.CodigoEstadoInt,
                            DescripcionBloqueoR325 = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoR325 = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoR325 = item.DescripcionRech,
                            DescripcionRechPartBloqueoR325 = item.DescripcionRechPart,
                            EntidadBloqueoR325 = item.EntidadBloqueo,
                            FechaIntervBloqueoR325 = item.fInterv
                        }
                        );

                        // Only the record's ID is used for the mark, and clearance-number trimming
                        // plays no part here. A record with a padded clearance number is still
                        // stamped by its own ID.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                    else if (item.CodigoBloqueo == "REIM")
                    {
                        // This is the last comparison in the chain. A code that does not equal
                        // REIM has matched none of the 30 literals, and its iteration ends with no
                        // further statement.
                        db.Query("Update Despacho_BloqueosAgrupados set FechaInicioBloqueoREIM = @FechaInicioBloqueoREIM, FechaFinBloqueoREIM = @FechaFinBloqueoREIM, ObservacionesBloqueoREIM = @ObservacionesBloqueoREIM, FechaDenegacionBloqueoREIM = @FechaDenegacionBloqueoREIM, CausaDenegacionBloqueoREIM = @CausaDenegacionBloqueoREIM, CodigoEstadoIntBloqueoREIM = @CodigoEstadoIntBloqueoREIM, DescripcionBloqueoREIM = @DescripcionBloqueoREIM, DescripcionEstadoIntBloqueoREIM = @DescripcionEstadoIntBloqueoREIM, DescripcionRechBloqueoREIM = @DescripcionRechBloqueoREIM, DescripcionRechPartBloqueoREIM = @DescripcionRechPartBloqueoREIM, EntidadBloqueoREIM = @EntidadBloqueoREIM, FechaIntervBloqueoREIM = @FechaIntervBloqueoREIM where NroDespacho = @NroDespacho"
                        , new
                        {
                            NroDespacho = item.NroDespacho.Trim(),

                            FechaInicioBloqueoREIM = item.FechaBloqueo,
                            FechaFinBloqueoREIM = item.FechaDesbloqueo,
                            ObservacionesBloqueoREIM = item.Observaciones,
                            FechaDenegacionBloqueoREIM = item.FechaDenegacion,
                            CausaDenegacionBloqueoREIM = item.CausaDenegacion,
                            CodigoEstadoIntBloqueoREIM = item.CodigoEstadoInt,
                            DescripcionBloqueoREIM = item.DescripcionBloqueo,
                            DescripcionEstadoIntBloqueoREIM = item.DescripcionEstadoInt,
                            DescripcionRechBloqueoREIM = item.DescripcionRech,
                            DescripcionRechPartBloqueoREIM = item.DescripcionRechPart,
                            EntidadBloqueoREIM = item.EntidadBloqueo,
                            FechaIntervBloqueoREIM = item.fInterv
                        }
                        );

                        // After this mark, control returns to the foreach for the next record.
                        // Once the list is exhausted, the using declaration disposes the
                        // connection and the method returns without a result.
                        db.Query("Update Despacho_Bloqueos set TransferidoBloqueosAgrupados = Getdate() where ID = @ID", new
                        {
                            ID = item.ID,
                        });
                    }
                }
            }
        }
    }
}
