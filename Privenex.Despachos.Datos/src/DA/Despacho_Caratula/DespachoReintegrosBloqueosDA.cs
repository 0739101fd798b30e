/*
 * Copies refund block dates onto the dispatch header. ActualizarBloqueosCaratula reads the pending
 * blocks through a stored procedure and looks up each block's refund by ID to get its dispatch
 * number. When a matching Despacho exists, it fills that block code's start and end date fields,
 * but only where they are still null. Reads and the transfer stamp go through one Dapper
 * connection, while header changes are saved through a fresh DespachosContext for each block.
 * Every block the loop reaches is stamped with the current time in TransferidoDespacho, whether or
 * not a header was changed.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    /// <summary>
    /// Holds no state of its own; each call builds its own connection and contexts.
    /// </summary>
    public static class DespachoReintegrosBloqueosDA
    {
        /// <summary>
        /// Blocks are handled one at a time in the order the procedure returns them. For each
        /// dispatch and code, the first block seen supplies any missing date and later blocks of
        /// that code leave it alone. An exception from a query or from SaveChanges ends the loop
        /// and leaves that block and all remaining blocks unstamped.
        /// </summary>
        public static void ActualizarBloqueosCaratula()
        {
            // The using has no braces, so the connection lives for the whole foreach. ToList loads
            // every pending block before the loop starts, which leaves the same connection free to
            // run the lookup and stamp queries for each block.
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            //Tomo los datos de bloqueos de reintegros que no fueron transferidos a despachos
            foreach (Despacho_ReintegrosBloqueos ReintegroBloqueos in db.Query<Despacho_ReintegrosBloqueos>("SeleccionarBloqueosReintegrosPendientesTransferirCaratula", commandType: CommandType.StoredProcedure).ToList())
            {
                //Tomo el reintegro
                Despacho_Reintegros Reintegros = db.Query<Despacho_Reintegros>("Select * from Despacho_Reintegros where ID = @ID", new
                {
                    ID = ReintegroBloqueos.Despacho_ReintegrosID
                }).FirstOrDefault();

                // A new context per block reads the header fresh each time, so dates saved for an
                // earlier block of the same dispatch count as already filled.
                using (DespachosContext ctx = new DespachosContext())
                {
                    //Si tiene numero de despacho, busco el despacho para actualizar las fechas de caratula (si no existia)
                    if (Reintegros != null && Reintegros.NroDespacho != null)
                    {
                        // Reintegros comes from FirstOrDefault above; a block whose refund ID does
                        // not exist is skipped here and still marked transferred below.
                        var despacho = ctx.Despacho.Where(D => D.NroDespacho == Reintegros.NroDespacho).FirstOrDefault();
                        // A refund whose NroDespacho matches no Despacho changes nothing, but its
                        // block is still stamped below.
                        if (despacho != null)
                        {
                            // This flag turns on only when a field was null before assignment, so
                            // a block whose dates are all present already causes no save.
                            bool ActualizarDespacho = false;

                            // The code is trimmed and upper-cased before each test, so " dIgI "
                            // becomes "DIGI" and takes that branch. The tests are separate ifs,
                            // but a code can equal only one literal, so at most one branch runs. A
                            // code matching none of the ten leaves the header untouched.
                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "AUTO")
                            {
                                // Existing dates are never overwritten. For example, with
                                // FechaInicioBloqueoAUTO already set and FechaFinBloqueoAUTO null,
                                // only the end date is copied and the flag still turns on.
                                if (despacho.FechaInicioBloqueoAUTO == null)
                                {
                                    despacho.FechaInicioBloqueoAUTO = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                // Start and end are checked separately. If the block's FechaFin is
                                // null, the header end stays null while the flag still turns on,
                                // and a later AUTO block can fill it.
                                if (despacho.FechaFinBloqueoAUTO == null)
                                {
                                    despacho.FechaFinBloqueoAUTO = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            // The BBDD pair follows the same fill-if-null rule as AUTO, and each
                            // branch below repeats it for its own pair of fields.
                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "BBDD")
                            {
                                if (despacho.FechaInicioBloqueoBBDD == null)
                                {
                                    despacho.FechaInicioBloqueoBBDD = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoBBDD == null)
                                {
                                    despacho.FechaFinBloqueoBBDD = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "CIPE")
                            {
                                if (despacho.FechaInicioBloqueoCIPE == null)
                                {
                                    despacho.FechaInicioBloqueoCIPE = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoCIPE == null)
                                {
                                    despacho.FechaFinBloqueoCIPE = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "DENU")
                            {
                                if (despacho.FechaInicioBloqueoDENU == null)
                                {
                                    despacho.FechaInicioBloqueoDENU = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoDENU == null)
                                {
                                    despacho.FechaFinBloqueoDENU = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "DIGI")
                            {
                                if (despacho.FechaInicioBloqueoDIGI == null)
                                {
                                    despacho.FechaInicioBloqueoDIGI = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoDIGI == null)
                                {
                                    despacho.FechaFinBloqueoDIGI = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "NDFC")
                            {
                                if (despacho.FechaInicioBloqueoNDFC == null)
                                {
                                    despacho.FechaInicioBloqueoNDFC = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoNDFC == null)
                                {
                                    despacho.FechaFinBloqueoNDFC = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "NDRR")
                            {
                                if (despacho.FechaInicioBloqueoNDRR == null)
                                {
                                    despacho.FechaInicioBloqueoNDRR = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoNDRR == null)
                                {
                                    despacho.FechaFinBloqueoNDRR = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "OPFI")
                            {
                                if (despacho.FechaInicioBloqueoOPFI == null)
                                {
                                    despacho.FechaInicioBloqueoOPFI = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoOPFI == null)
                                {
                                    despacho.FechaFinBloqueoOPFI = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "OTRO")
                            {
                                if (despacho.FechaInicioBloqueoOTRO == null)
                                {
                                    despacho.FechaInicioBloqueoOTRO = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoOTRO == null)
                                {
                                    despacho.FechaFinBloqueoOTRO = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "PRES")
                            {
                                if (despacho.FechaInicioBloqueoPRES == null)
                                {
                                    despacho.FechaInicioBloqueoPRES = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoPRES == null)
                                {
                                    despacho.FechaFinBloqueoPRES = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            if (ReintegroBloqueos.CodigoBloqueo.Trim().ToUpper() == "R325")
                            {
                                if (despacho.FechaInicioBloqueoR325 == null)
                                {
                                    despacho.FechaInicioBloqueoR325 = ReintegroBloqueos.FechaInicio;
                                    ActualizarDespacho = true;
                                }

                                if (despacho.FechaFinBloqueoR325 == null)
                                {
                                    despacho.FechaFinBloqueoR325 = ReintegroBloqueos.FechaFin;
                                    ActualizarDespacho = true;
                                }
                            }

                            // Saving only when the flag is set avoids a database write for each
                            // block whose header needed nothing.
                            if (ActualizarDespacho)
                            {
                                // Setting the state to Modified marks every property as changed,
                                // so Entity Framework writes the whole Despacho row rather than
                                // only the dates just filled.
                                ctx.Entry(despacho).State = EntityState.Modified;
                                //Guardo los cambios
                                ctx.SaveChanges();
                            }
                        }
                    }
                }

                //Actualizo la transferencia
                db.Query("update Despacho_ReintegrosBloqueos set TransferidoDespacho = GetDate() where ID = @ID", new
                {
                    ID = ReintegroBloqueos.ID
                });
            }
        }
    }
}
