/*
 * Reads and writes declaration status rows and pushes pending status changes into the dispatch and
 * refund tables. Selection, insert and update call stored procedures through Dapper, each on a new
 * SqlConnection built from the DespachosContext connection string. ActualizarInformacionReintegros
 * and ActualizarInformacionCaratula each walk the rows a stored procedure reports as pending and
 * copy status, channel and dates onto Despacho_Reintegros or Despacho. Each then stamps the source
 * row with the server time in TransferidoReintegros or TransferidoDespacho. Refund indicators are
 * turned into labels inline, using the same letters as EstadoReintegroDA but not always the same
 * text or matching rules.
 */
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class EstadosDeclaracionDA
    {
        /// <summary>
        /// Returns the rows that SeleccionarEstadosDeclaracion yields for one dispatch number as a
        /// materialized list, so nothing is read after the connection is disposed.
        /// </summary>
        public static List<EstadosDeclaracion> Seleccionar(string NroDespacho)
        {
            List<EstadosDeclaracion> Retornar = new List<EstadosDeclaracion>();
            // The DespachosContext entry must exist in the configuration file; if it is missing,
            // the indexer returns null and reading ConnectionString throws before any query runs.
            using (IDbConnection _db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                Retornar = _db.Query<EstadosDeclaracion>("SeleccionarEstadosDeclaracion", new { NroDespacho = NroDespacho }, commandType: CommandType.StoredProcedure).ToList();
                _db.Close();
            }
            return Retornar;
        }

        /// <summary>
        /// Sends every field of the row, including CuitImpoExpo, to InsertarEstadosDeclaracion;
        /// TransferidoReintegros is not among the parameters sent.
        /// </summary>
        public static void Insertar(EstadosDeclaracion EstadosDeclaracion)
        {
            using (IDbConnection _db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                _db.Query("InsertarEstadosDeclaracion", new { NroDespacho = EstadosDeclaracion.NroDespacho,
                    CuitImpoExpo = EstadosDeclaracion.CuitImpoExpo,
                    CodigoEstadoDeclaracion = EstadosDeclaracion.CodigoEstadoDeclaracion,
                    CodigoCanal = EstadosDeclaracion.CodigoCanal,
                    FechaOficializacion = EstadosDeclaracion.FechaOficializacion,
                    FechaPresentacion = EstadosDeclaracion.FechaPresentacion,
                    FechaAutorizacionRetiro = EstadosDeclaracion.FechaAutorizacionRetiro,
                    FechaCancelacion = EstadosDeclaracion.FechaCancelacion,
                    FechaCumplido = EstadosDeclaracion.FechaCumplido,
                    FechaSalida = EstadosDeclaracion.FechaSalida,
                    FechaEmbarque = EstadosDeclaracion.FechaEmbarque,
                    IndicadorEstadoReintegro = EstadosDeclaracion.IndicadorEstadoReintegro,
                    FechaPrecumplido = EstadosDeclaracion.FechaPrecumplido,
                    FechaAutorizacionReintegro = EstadosDeclaracion.FechaAutorizacionReintegro,
                    FechaCreacionDevolucion = EstadosDeclaracion.FechaCreacionDevolucion,
                    FechaPagoDevolucion = EstadosDeclaracion.FechaPagoDevolucion,
                    TransferidoDespacho = EstadosDeclaracion.TransferidoDespacho
                }, commandType: CommandType.StoredProcedure);
                _db.Close();
            }
        }

        /// <summary>
        /// Sends the same fields as Insertar, minus CuitImpoExpo and plus TransferidoReintegros.
        /// </summary>
        public static void Actualizar(EstadosDeclaracion EstadosDeclaracion)
        {
            using (IDbConnection _db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                _db.Query("ActualizarEstadosDeclaracion", new { NroDespacho = EstadosDeclaracion.NroDespacho,
                    CodigoEstadoDeclaracion = EstadosDeclaracion.CodigoEstadoDeclaracion,
                    CodigoCanal = EstadosDeclaracion.CodigoCanal,
                    FechaOficializacion = EstadosDeclaracion.FechaOficializacion,
                    FechaPresentacion = EstadosDeclaracion.FechaPresentacion,
                    FechaAutorizacionRetiro = EstadosDeclaracion.FechaAutorizacionRetiro,
                    FechaCancelacion = EstadosDeclaracion.FechaCancelacion,
                    FechaCumplido = EstadosDeclaracion.FechaCumplido,
                    FechaSalida = EstadosDeclaracion.FechaSalida,
                    FechaEmbarque = EstadosDeclaracion.FechaEmbarque,
                    IndicadorEstadoReintegro = EstadosDeclaracion.IndicadorEstadoReintegro,
                    FechaPrecumplido = EstadosDeclaracion.FechaPrecumplido,
                    FechaAutorizacionReintegro = EstadosDeclaracion.FechaAutorizacionReintegro,
                    FechaCreacionDevolucion = EstadosDeclaracion.FechaCreacionDevolucion,
                    FechaPagoDevolucion = EstadosDeclaracion.FechaPagoDevolucion,
                    TransferidoDespacho = EstadosDeclaracion.TransferidoDespacho,
                    TransferidoReintegros = EstadosDeclaracion.TransferidoReintegros
                }, commandType: CommandType.StoredProcedure);
                _db.Close();
            }
        }

        /// <summary>
        /// Copies the refund status of each pending declaration into Despacho_Reintegros, updating
        /// an existing row for the dispatch or inserting a new one, then stamps the declaration
        /// with the time of the copy.
        /// </summary>
        public static void ActualizarInformacionReintegros()
        {
            using (IDbConnection _db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper buffers the whole result by default, so the reader is closed before the
                // loop sends more commands on the same connection.
                foreach(EstadosDeclaracion EstadosDeclaracion in _db.Query<EstadosDeclaracion>("SeleccionarEstadosPendientesTransferirReintegros", commandType: CommandType.StoredProcedure))
                {
                    string EstadoReintegro = EstadosDeclaracion.IndicadorEstadoReintegro;
                    // A null indicator skips the refund table entirely, but the declaration is
                    // still stamped at the end of the loop body.
                    if (EstadoReintegro != null)
                    {
                        // Matching is exact, with no trim or upper-casing, so "p" or "P " is left
                        // unchanged, and any unlisted code is stored as the raw indicator. "O" and
                        // "T" become the mixed-case "Otro" and "Transferido".
                        switch (EstadoReintegro)
                        {
                            case "P":
                                EstadoReintegro = "DEVOLUCION GENERADA";
                                break;
                            case "A":
                                EstadoReintegro = "REINT. A AUTORIZAR";
                                break;
                            case "C":
                                EstadoReintegro = "REINTEGRO OBSERVADO";
                                break;
                            case "O":
                                EstadoReintegro = "Otro";
                                break;
                            case "T":
                                EstadoReintegro = "Transferido";
                                break;
                        }
                        // Only whether a refund row exists for the dispatch is used, to choose
                        // between update and insert.
                        var Caratula = _db.Query<Despacho_Reintegros>("Select * from Despacho_Reintegros where NroDespacho = @NroDespacho",
                            new { NroDespacho = EstadosDeclaracion.NroDespacho }
                            ).FirstOrDefault();

                        if (Caratula != null)
                        {
                            // Updates every Despacho_Reintegros row with this dispatch number; a
                            // null FechaAutorizacionReintegro is sent as NULL and clears the
                            // stored date.
                            _db.Query("Update Despacho_Reintegros set EstadoReintegro = @EstadoReintegro, FechaAutorizacion = @FechaAutorizacion where NroDespacho = @NroDespacho",
                                new
                                {
                                    EstadoReintegro = EstadoReintegro,
                                    FechaAutorizacion = EstadosDeclaracion.FechaAutorizacionReintegro,
                                    NroDespacho = EstadosDeclaracion.NroDespacho
                                }
                                );
                        }
                        else
                        {
                            // A new refund row starts with the status and authorization date; the
                            // refund amount is added only when a benefit row with a value exists
                            // for the dispatch.
                            Caratula = new Despacho_Reintegros();
                            Caratula.NroDespacho = EstadosDeclaracion.NroDespacho;
                            Caratula.EstadoReintegro = EstadoReintegro;
                            Caratula.FechaAutorizacion = EstadosDeclaracion.FechaAutorizacionReintegro;
                            try
                            {
                                var BeneficioReintegro = _db.Query<Despacho_BeneficioReintegro>("Select * from Despacho_BeneficioReintegro where NroDespacho = @NroDespacho",
                                    new { NroDespacho = EstadosDeclaracion.NroDespacho }
                                    ).FirstOrDefault();
                                if (BeneficioReintegro != null)
                                {
                                    if (BeneficioReintegro.Monto.HasValue)
                                    {
                                        // Monto is converted through its string form; any
                                        // exception from the lookup or the parse is swallowed, and
                                        // the row is then inserted without ImporteDevolucion.
                                        Caratula.ImporteDevolucion = Double.Parse(BeneficioReintegro.Monto.ToString());
                                    }
                                }
                            }
                            catch
                            (Exception ex)
                            { }
                            // The insert goes through DespachoReintegrosDA, not through the
                            // connection opened in this method.
                            Privenex.Despachos.Datos.DA.Despacho_Caratula.DespachoReintegrosDA.Insertar(Caratula);
                        }
                    }
                    // Runs for every row returned by the pending query, whether the indicator was
                    // null or not, and stamps every EstadosDeclaracion row that shares the
                    // dispatch number, not only this one.
                    _db.Query("Update EstadosDeclaracion set TransferidoReintegros = GetDate() where NroDespacho = @NroDespacho", new { NroDespacho = EstadosDeclaracion.NroDespacho });
                    
                }
            }
        }

        /// <summary>
        /// Merges each pending declaration into its Despacho row: state and channel are always
        /// overwritten, each date is filled only where it is blank, and the refund label is
        /// replaced when the indicator is recognized.
        /// </summary>
        public static void ActualizarInformacionCaratula()
        {
            using (IDbConnection _db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                foreach (EstadosDeclaracion EstadosDeclaracion in _db.Query<EstadosDeclaracion>("SeleccionarEstadosPendientesTransferir", commandType: CommandType.StoredProcedure))
                {
                    // A null or blank dispatch number cannot be matched, so the row is only
                    // stamped as transferred, in the else branch.
                    if (EstadosDeclaracion.NroDespacho != null && EstadosDeclaracion.NroDespacho.Trim() != "")
                    {
                        // If no Despacho row exists, nothing is written and the declaration is
                        // left unstamped.
                        var Caratula = _db.Query<Despacho>("Select top 1 * from Despacho where NroDespacho = @NroDespacho",
                            new { NroDespacho = EstadosDeclaracion.NroDespacho }
                            ).FirstOrDefault();

                        if (Caratula != null)
                        {
                            // These two are overwritten unconditionally, even when the declaration
                            // holds null.
                            Caratula.EstadoDeclaracion = EstadosDeclaracion.CodigoEstadoDeclaracion;
                            Caratula.Canal = EstadosDeclaracion.CodigoCanal;

                            // A date is copied only when it is empty: if Despacho already has a
                            // FechaCumplido, a different value in the declaration is ignored.
                            // FechaEstadoOFIC is set together with FechaOficializacion, and only
                            // when FechaOficializacion was empty, whatever FechaEstadoOFIC already
                            // held.
                            if (!Caratula.FechaOficializacion.HasValue)
                            {
                                Caratula.FechaOficializacion = EstadosDeclaracion.FechaOficializacion;
                                Caratula.FechaEstadoOFIC = EstadosDeclaracion.FechaOficializacion;
                            }

                            if (!Caratula.FechaEstadoPRES.HasValue)
                            {
                                Caratula.FechaEstadoPRES = EstadosDeclaracion.FechaPresentacion;
                            }

                            if (!Caratula.FechaEstadoCANC.HasValue)
                            {
                                Caratula.FechaEstadoCANC = EstadosDeclaracion.FechaCancelacion;
                            }

                            if (!Caratula.FechaCumplido.HasValue)
                            {
                                Caratula.FechaCumplido = EstadosDeclaracion.FechaCumplido;
                            }
                            if (!Caratula.FechaEstadoSALI.HasValue)
                            {
                                Caratula.FechaEstadoSALI = EstadosDeclaracion.FechaSalida;
                            }

                            if (!Caratula.FechaEmbarque.HasValue)
                            {
                                Caratula.FechaEmbarque = EstadosDeclaracion.FechaEmbarque;
                            }

                            // Unlike the refund sync, the indicator is trimmed and upper-cased
                            // here, so " c" becomes "REINTEGRO OBSERVADO"; a null or unlisted code
                            // keeps the existing EstadoReintegro.
                            if (EstadosDeclaracion.IndicadorEstadoReintegro != null)
                            {
                                if (EstadosDeclaracion.IndicadorEstadoReintegro.Trim().ToUpper() == "P")
                                {
                                    Caratula.EstadoReintegro = "DEVOLUCION GENERADA";
                                }
                                else if (EstadosDeclaracion.IndicadorEstadoReintegro.Trim().ToUpper() == "A")
                                {
                                    Caratula.EstadoReintegro = "REINT. A AUTORIZAR";
                                }
                                else if (EstadosDeclaracion.IndicadorEstadoReintegro.Trim().ToUpper() == "C")
                                {
                                    Caratula.EstadoReintegro = "REINTEGRO OBSERVADO";
                                }
                                else if (EstadosDeclaracion.IndicadorEstadoReintegro.Trim().ToUpper() == "O")
                                {
                                    Caratula.EstadoReintegro = "Otro";
                                }
                                else if (EstadosDeclaracion.IndicadorEstadoReintegro.Trim().ToUpper() == "T")
                                {
                                    Caratula.EstadoReintegro = "Transferido";
                                }
                            }
                            if (!Caratula.FechaPrecumplido.HasValue)
                            {
                                Caratula.FechaPrecumplido = EstadosDeclaracion.FechaPrecumplido;
                            }

                            if (!Caratula.FechaCreacionDevolucion.HasValue)
                            {
                                Caratula.FechaCreacionDevolucion = EstadosDeclaracion.FechaCreacionDevolucion;
                            }

                            if (!Caratula.FechaPagoDevolucion.HasValue)
                            {
                                Caratula.FechaPagoDevolucion = EstadosDeclaracion.FechaPagoDevolucion;
                            }

                            if (!Caratula.FechaAutorizacionReintegro.HasValue)
                            {
                                Caratula.FechaAutorizacionReintegro = EstadosDeclaracion.FechaAutorizacionReintegro;
                            }

                            if (!Caratula.FechaAutorizacionRetiro.HasValue)
                            {
                                Caratula.FechaAutorizacionRetiro = EstadosDeclaracion.FechaAutorizacionRetiro;
                            }
                            // Saving happens before the SIMI cascade and the stamp, so an
                            // exception here leaves the declaration unstamped.
                            Privenex.Despachos.Datos.DA.Despacho_Caratula.DespachoDA.Actualizar(Caratula);
                            // Contains is case-sensitive. When the number contains SIMI, the new
                            // state code is copied to EstadoDeclaracionCancelar on every Despacho
                            // whose DeclaracionCancelar equals this number.
                            if (Caratula.NroDespacho.Contains("SIMI"))
                            {
                                _db.Query("Update Despacho set EstadoDeclaracionCancelar = @Estado where DeclaracionCancelar = @NroDespacho", new { NroDespacho = EstadosDeclaracion.NroDespacho, Estado = EstadosDeclaracion.CodigoEstadoDeclaracion });
                            }
                            // The stamp uses the ID, so only this declaration row is marked,
                            // whereas the refund sync stamps by dispatch number.
                            _db.Query("Update EstadosDeclaracion set TransferidoDespacho = Getdate() where ID = @ID", new { ID = EstadosDeclaracion.ID });

                        }
                    }
                    else
                    {
                        _db.Query("Update EstadosDeclaracion set TransferidoDespacho = Getdate() where ID = @ID", new { ID = EstadosDeclaracion.ID });
                    }
                }
            }
        }

    }
}
