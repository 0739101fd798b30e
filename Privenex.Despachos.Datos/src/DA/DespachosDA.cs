/*
 * Reads and writes customs declaration rows (Despacho) in SQL Server through three routes: an
 * Entity Framework context, Dapper queries on short-lived connections, and stored procedures run
 * by the static BaseDatosUtils helper. The search methods filter rows by CUIT lists and text
 * fields and page the result through a caller-supplied Paginador, whose CantidadRegistros they
 * fill with the total. SeleccionarNrosDespacho returns a page of declaration numbers, which is the
 * list shape the report builders take; each report builder turns one stored procedure result table
 * into view rows. The batch maintenance methods select a capped set of rows that still lack a
 * value, then update them one by one, so each run advances the backlog. The stored-procedure
 * methods share state: each sets the static BaseDatosUtils.ConnectionString just before it calls
 * EjecutarStoredProcedure.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using Privenex.Despachos.Modelo.View;
using System.Linq;
using GarneRen.General;
using GarneRen.General.BaseDatos;
using System.Data.SqlClient;
using System;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using Privenex.Despachos.Modelo.Views;
using GarneRen.General.Entidades.Grilla;
using System.Data;
using Dapper;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Holds no state of its own. Each method creates its context or connection and disposes it
    /// before returning. The exception is BaseDatosUtils.ConnectionString, a static value that each
    /// stored-procedure method overwrites with the DespachosContext string before it executes.
    /// </summary>
    public static class DespachosDA
    {
        /// <summary>
        /// Runs an Entity Framework query whose filters are all optional. A null string skips its
        /// condition, and a null or empty CUIT list skips its CUIT condition. Rows come back newest
        /// FechaOficializacion first. When a Paginador is given, only the requested page is
        /// returned, and the total match count is written back into the Paginador.
        /// </summary>
        public static List<Despacho> Seleccionar(List<string> CuitsDespachantes = null,
                        List<string> CuitsImpoExpo = null, string NroDespacho = null, string TipoImpoExpo = null, string NroReferenciaInterna = null, string IdentificadorPropio = null, string Subregimen = null,
            Paginador Paginador = null)
        {
            // The query is materialized with ToList inside this using block, so the SQL runs while
            // the context is still open. The returned entities are no longer tracked by any live
            // context.
            using (DespachosContext Ent = new DespachosContext())
            {
                // The null lists are replaced with empty ones, so the Count() == 0 test in the
                // predicate treats a missing list as "no CUIT restriction" and does not
                // dereference null.
                if (CuitsDespachantes == null) CuitsDespachantes = new List<string>();
                if (CuitsImpoExpo == null) CuitsImpoExpo = new List<string>();
                // Each CUIT in the caller's list is trimmed before the exact comparison, but the
                // stored CUIT is not trimmed. NroDespacho is trimmed on both sides and compared
                // case-sensitively. TipoImpoExpo, NroReferenciaInterna and IdentificadorPropio are
                // trimmed and upper-cased on both sides, so " i" matches "I". Subregimen is
                // matched against Destinacion exactly.
                IQueryable<Modelo.Model.Despacho.Despacho> Consulta = Ent.Despacho.Where(D => (CuitsDespachantes.Count() == 0 || CuitsDespachantes.Any(C => C.Trim() == D.CuitDespachante))
                                                  && (CuitsImpoExpo.Count() == 0 || CuitsImpoExpo.Any(C => C.Trim() == D.CuitImpoExpo))
                                                  && (NroDespacho == null || D.NroDespacho.Trim() == NroDespacho.Trim())
                                                  && (TipoImpoExpo == null || D.TipoImpoExpo.Trim().ToUpper() == TipoImpoExpo.Trim().ToUpper())
                                                  && (NroReferenciaInterna == null || D.NroReferenciaInterna.Trim().ToUpper() == NroReferenciaInterna.Trim().ToUpper())
                                                  && (IdentificadorPropio == null || D.IdentificadorPropio.Trim().ToUpper() == IdentificadorPropio.Trim().ToUpper())
                                                  && (Subregimen == null || D.Destinacion == Subregimen)
                    ).OrderByDescending(D => D.FechaOficializacion);
                if (Paginador != null)
                {
                    // The total is counted only while CantidadRegistros is still null. A caller
                    // that keeps the same Paginador across page changes therefore reuses the first
                    // count and skips the extra COUNT query. Setting CantidadRegistros back to
                    // null forces a recount.
                    if (Paginador.CantidadRegistros == null) Paginador.CantidadRegistros = Consulta.Count();
                    // Pagina is 1-based. For example, Pagina 3 with TamañoPagina 20 skips 40 rows
                    // and takes rows 41 to 60 in FechaOficializacion descending order. The count
                    // above runs on the filtered query before Skip and Take are applied, so it is
                    // the full total, not the page size.
                    Consulta = Consulta.Skip((Paginador.Pagina - 1) * Paginador.TamañoPagina).Take(Paginador.TamañoPagina);
                }

                return Consulta.ToList();
            }
        }

        /// <summary>
        /// Applies the same kind of filters as Seleccionar, but as parameterized SQL through
        /// Dapper. The comparisons are exact, with no Trim or ToUpper applied to the inputs. Every
        /// matching row is loaded into memory first, and paging is then done on the list.
        /// </summary>
        public static List<Despacho> SeleccionarPaginado(List<string> CuitsDespachantes = null, List<string> CuitsImpoExpo = null, string NroDespacho = null, string TipoImpoExpo = null, string NroReferenciaInterna = null, string IdentificadorPropio = null, string Subregimen = null, Paginador Paginador = null)
        {
            using (var con = new SqlConnection(ConnectionString.Despachos()))
            {
                // The connection is opened explicitly before the query runs. The Dapper call below
                // reuses it and the using block closes it.
                con.Open();
                if (CuitsDespachantes == null) CuitsDespachantes = new List<string>();
                if (CuitsImpoExpo == null) CuitsImpoExpo = new List<string>();
                // Each optional scalar filter takes the form "@X is null or column = @X", so a
                // null argument disables that condition inside SQL. The CUIT list filters are
                // guarded by their count parameters instead, because an empty IN list cannot
                // express "no restriction". The statement has no ORDER BY, so without a Paginador
                // the row order is whatever the server returns.
                var Sql = "select * from Despacho where (@NroDespacho is null or NroDespacho = @NroDespacho)" +
                          " and (@CantidadCuitsDespachantes = 0 or CuitDespachante in @CuitsDespachantes)" +
                          " and (@CantidadCuitsImpoExpo = 0 or CuitImpoExpo in @CuitImpoExpo)" +
                          " and (@TipoImpoExpo is null or TipoImpoExpo = @TipoImpoExpo)" +
                          " and (@NroReferenciaInterna is null or NroReferenciaInterna = @NroReferenciaInterna)" +
                          " and (@IdentificadorPropio is null or IdentificadorPropio = @IdentificadorPropio)" +
                          " and (@Destinacion is null or Destinacion = @Destinacion)";
                // Dapper expands a list parameter used after "in" into one parameter per element.
                // For example, two despachante CUITs become "in (@CuitsDespachantes1,
                // @CuitsDespachantes2)". Subregimen is sent under the name Destinacion to match
                // the column. The command may run up to 80 seconds before it times out.
                var Resultado = con.Query<Despacho>(Sql,
                    new
                    {
                        NroDespacho = NroDespacho,
                        CuitsDespachantes = CuitsDespachantes,
                        CuitImpoExpo = CuitsImpoExpo,
                        CantidadCuitsDespachantes = CuitsDespachantes.Count,
                        CantidadCuitsImpoExpo = CuitsImpoExpo.Count,
                        TipoImpoExpo = TipoImpoExpo,
                        NroReferenciaInterna = NroReferenciaInterna,
                        IdentificadorPropio = IdentificadorPropio,
                        Destinacion = Subregimen
                    }, commandTimeout: 80, commandType: CommandType.Text).ToList();

                if (Paginador != null)
                {
                    // Here the total is the length of the fully loaded list, because filtering
                    // already happened in SQL. As in Seleccionar, it is filled only when
                    // CantidadRegistros is null.
                    if (Paginador.CantidadRegistros == null) Paginador.CantidadRegistros = Resultado.Count;
                    // The sort by FechaOficializacion descending happens in memory, and only on
                    // this branch. The page arithmetic is the same as Seleccionar: Pagina 2 with
                    // TamañoPagina 50 returns items 51 to 100 of the sorted list.
                    Resultado = Resultado.OrderByDescending(x => x.FechaOficializacion).Skip((Paginador.Pagina - 1) * Paginador.TamañoPagina).Take(Paginador.TamañoPagina).ToList();
                }

                return Resultado.ToList();
            }
        }

        /// <summary>
        /// Writes back every mapped column of the given Despacho in a single UPDATE, without
        /// reading the row first. Every property must therefore hold the value wanted in the
        /// database, including properties the caller never loaded.
        /// </summary>
        public static void Modificar(Despacho Despacho)
        {
            using (DespachosContext Ent = new DespachosContext())
            {
                // Attach starts tracking the detached object as unchanged. Marking it Modified
                // afterwards makes SaveChanges treat all of its properties as changed and update
                // them by key.
                Ent.Despacho.Attach(Despacho);
                Ent.Entry(Despacho).State = System.Data.Entity.EntityState.Modified;
                Ent.SaveChanges();
            }
        }

        /// <summary>
        /// Updates only FechaAltaSeguimiento, for the row whose NroDespacho matches. No other
        /// column of the passed object is written. The connection is never opened explicitly,
        /// because Dapper opens a closed connection for the call and closes it again.
        /// </summary>
        public static void ActualizarCampos(Despacho Despacho)
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("update Despacho set FechaAltaSeguimiento = @FechaAltaSeguimiento where NroDespacho = @NroDespacho", new { FechaAltaSeguimiento = Despacho.FechaAltaSeguimiento, NroDespacho = Despacho.NroDespacho });
            }
        }

        /// <summary>
        /// Fills Destinacion for declarations that have none. The value is taken from a fixed slice
        /// of the declaration number. Each run handles at most 1000 rows, highest NroDespacho
        /// first. Rows it fills drop out of the "Destinacion is null" selection, so repeated runs
        /// work through the backlog.
        /// </summary>
        public static void ActualizarSubregimenes()
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                var Lista = con.Query<string>("select top 1000 NroDespacho from Despacho where Destinacion is null order by NroDespacho desc").ToList();
                foreach (var l in Lista)
                {
                    // Takes the four characters starting at index 5. For the number
                    // "12345ABCD6789" that gives "ABCD". A number shorter than nine characters
                    // makes Substring throw, which ends the loop. Rows already updated keep their
                    // new value, because each UPDATE runs as its own statement.
                    var Destinacitacion = l.Substring(5, 4);
                    con.Query("update Despacho set Destinacion = @Destinacion where NroDespacho = @NroDespacho", new
                    {
                        Destinacion = Destinacitacion,
                        NroDespacho = l
                    });
                }

            }
        }

        /// <summary>
        /// Fills the text column HoraOficializacion from the time part of FechaOficializacion. It
        /// handles up to 1000 rows per run, newest first. Only rows with a null HoraOficializacion
        /// and a non-null FechaOficializacion whose year passes the "&gt; 18" test are chosen. A
        /// row leaves the selection once its hour text is written.
        /// </summary>
        public static void ActualizarHorasOficializacion()
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                var Lista = con.Query<string>("select top 1000 NroDespacho from Despacho where HoraOficializacion is null and FechaOficializacion is not null and year(fechaOficializacion) > 18 " +
                                               " order by FechaOficializacion desc").ToList();
                foreach (var l in Lista)
                {
                    // The formatting runs entirely in SQL. Adding 100 to the nvarchar number
                    // converts it back to an integer, and RIGHT then keeps two digits, which
                    // zero-pads the value. For example, hour 7 becomes 107 and then "07", and hour
                    // 14 becomes 114 and then "14". Seven hours, five minutes and nine seconds
                    // therefore produce "07:05:09".
                    con.Query("update despacho set HoraOficializacion = RIGHT(100 + cast(datepart(hour,FechaOficializacion) as nvarchar(10)),2) + ':' +"
                      + " RIGHT(100 + cast(datepart(Minute,FechaOficializacion) as nvarchar(10)),2) + ':' +"
                      + " RIGHT(100 + cast(datepart(second,fechaoficializacion) as nvarchar(10)),2)"
                      + " where NroDespacho = @NroDespacho", new
                      {
                          NroDespacho = l
                      });
                }

            }
        }

        #region ABM MOA
        /// <summary>
        /// Copies declaration data from the Despachos database into DatosDespachos in the MOA
        /// database, in three steps. First it reads up to 1000 rows whose TransferidoMOA is null.
        /// Next it inserts or updates each of them in MOA. Last, back in Despachos, it stamps
        /// TransferidoMOA only on the rows that reached MOA without an exception.
        /// </summary>
        public static void ActualizarDatosDespachosMOA()
        {
            var Datos = new List<Despacho>();
            var NroDespachosTransferidos = new List<string>();
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // SIMI is filled by a subquery that reads DeclaracionCancelar from one Item row of
                // the same declaration. Because there is no ORDER BY, a declaration with several
                // items supplies any one of them. A declaration with no items gets a null SIMI.
                // The result is sorted newest FechaOficializacion first.
                Datos = con.Query<Despacho>("select top 1000 NroDespacho,IdentificadorPropio,NroReferenciaInterna,FechaOficializacion, (Select top 1 DeclaracionCancelar from Item where NroDespacho = Despacho.NroDespacho) as SIMI  from Despacho where TransferidoMOA is null order by FechaOficializacion desc").ToList();
            }

            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["MOA"].ConnectionString))
            {
                foreach (var d in Datos)
                {
                    // Each row is written inside its own try. A failing row is skipped silently
                    // and is never added to NroDespachosTransferidos. Its TransferidoMOA therefore
                    // stays null, and the next run selects it again.
                    try
                    {
                        // Chooses between insert and update by counting existing MOA rows with the
                        // same NroDespacho. A count of 0 inserts a new row; any other count
                        // updates every row with that number.
                        if (con.Query<int>("select count(*) from DatosDespachos where NroDespacho = @NroDespacho", new { NroDespacho = d.NroDespacho }).FirstOrDefault() == 0)
                        {
                            // In MOA, the declaration's NroReferenciaInterna is stored in the
                            // column IdentificadorExterno. The update branch below uses the same
                            // mapping.
                            con.Query("Insert into DatosDespachos(NroDespacho,IdentificadorPropio,IdentificadorExterno,FechaOficializacion,SIMI)" +
                                "values(@NroDespacho,@IdentificadorPropio,@IdentificadorExterno,@FechaOficializacion,@SIMI)",
                            new
                            {
                                NroDespacho = d.NroDespacho,
                                IdentificadorPropio = d.IdentificadorPropio,
                                IdentificadorExterno = d.NroReferenciaInterna,
                                FechaOficializacion = d.FechaOficializacion,
                                SIMI = d.SIMI
                            });
                        }
                        else
                        {
                            con.Query("update DatosDespachos set IdentificadorPropio = @IdentificadorPropio, IdentificadorExterno = @IdentificadorExterno,FechaOficializacion = @FechaOficializacion, SIMI = @SIMI where NroDespacho = @NroDespacho",
                                 new
                                 {
                                     NroDespacho = d.NroDespacho,
                                     IdentificadorPropio = d.IdentificadorPropio,
                                     IdentificadorExterno = d.NroReferenciaInterna,
                                     FechaOficializacion = d.FechaOficializacion,
                                     SIMI = d.SIMI
                                 });
                        }
                        // This is reached only when the insert or update above did not throw. The
                        // list therefore holds exactly the rows that were written to MOA
                        // successfully.
                        NroDespachosTransferidos.Add(d.NroDespacho);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            // The timestamps are written after the MOA loop has finished, through a new connection
            // to the Despachos database. If this step fails, the rows already copied stay
            // unstamped. The next run then selects them again, and the update branch overwrites
            // them in MOA.
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                foreach (var n in NroDespachosTransferidos)
                {
                    con.Query("update Despacho set TransferidoMOA = getdate() where NroDespacho = @NroDespacho", new { NroDespacho = n });
                }
            }
        }
        #endregion

        #region Actualizar Fecha Oficializacion

        /// <summary>
        /// Returns up to 500 declaration numbers for one fixed CuitImpoExpo whose
        /// FechaOficializacion falls exactly at midnight and whose year is after 2015. Newest come
        /// first. These are the rows that ActualizarFechaOficializacion is meant to receive.
        /// </summary>
        public static List<string> ObtenerDespachosActualizarFechaOficializacion()
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return con.Query<string>("select top 500 NroDespacho from Despacho where CuitImpoExpo = '30000000007' and datepart(hour,FechaOficializacion) = 0 and datepart(minute,FechaOficializacion) = 0 and datepart(second,FechaOficializacion) = 0 and year(FechaOficializacion) > 2015 order by fechaoficializacion desc").ToList();
            }
        }

        /// <summary>
        /// Replaces FechaOficializacion with the full date and time given, then rebuilds
        /// HoraOficializacion from it with the same zero-padded hh:mm:ss expression used by
        /// ActualizarHorasOficializacion. Once the time is no longer exactly midnight, the row
        /// drops out of ObtenerDespachosActualizarFechaOficializacion.
        /// </summary>
        public static void ActualizarFechaOficializacion(string NroDespacho, DateTime FechaOficializacion)
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("update Despacho set FechaOficializacion = @FechaOficializacion where NroDespacho = @NroDespacho", new { FechaOficializacion = FechaOficializacion, NroDespacho = NroDespacho });
                // This statement has to run after the date update above, because it reads the
                // FechaOficializacion that is now stored. Swapping the two statements would derive
                // the hour text from the old midnight value and produce "00:00:00".
                con.Query("update Despacho set HoraOficializacion = RIGHT(100 + cast(datepart(hour,FechaOficializacion) as nvarchar(10)),2) + ':' +"
                     + " RIGHT(100 + cast(datepart(Minute,FechaOficializacion) as nvarchar(10)),2) + ':' +"
                     + " RIGHT(100 + cast(datepart(second,fechaoficializacion) as nvarchar(10)),2)"
                     + " where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho });
            }
        }

        #endregion

        #region Actualizar NombreImportadorExportador Despachante

        /// <summary>
        /// Runs the parameterless stored procedure of the same name. Each result column is mapped
        /// onto the Despacho property of the same name.
        /// </summary>
        public static List<Despacho> SeleccionarDespachosSinNombreDespachanteImpoExpo()
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return con.Query<Despacho>("SeleccionarDespachosSinNombreDespachanteImpoExpo", commandType: CommandType.StoredProcedure).ToList();
            }
        }
        #endregion

        /// <summary>
        /// Each CUIT list is sent to the procedure as a single comma-separated string. For example,
        /// two CUITs become "A,B", and an empty list becomes "". String.Join throws on a null list,
        /// so both arguments must be non-null.
        /// </summary>
        public static List<SimisVencimientosView> ObtenerSimis(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return con.Query<SimisVencimientosView>("SeleccionarSimisVencimientos", new { CuitsDespachantes = String.Join(",", CuitsDespachantes), CuitsImpoExpo = String.Join(",", CuitsImpoExpo) }, commandType: CommandType.StoredProcedure).ToList();
            }
        }


        /// <summary>
        /// Returns one page of declaration numbers matching the filters and sets
        /// Paginador.CantidadRegistros to the total. Without a Paginador, Pagina and TamañoPagina
        /// are sent as null. Only the filters that were given become procedure
        /// parameters, and the procedure treats any absent one as unrestricted.
        /// </summary>
        public static List<string> SeleccionarNrosDespacho(List<string> NroDespacho = null, string IdentificadorPropio = null, string NroReferenciaInterna = null, List<string> Aduanas = null, List<string> ImpoExpo = null, List<string> Despachantes = null, string DocumentoTransporte = null, List<string> Destinaciones = null, List<string> Paises = null, List<string> ViasTransporte = null, string MarcaBulto = null, string NroFactura = null, string FechaOficializacionDesde = null, string FechaOficializacionHasta = null, string FechaReadyDesde = null, string FechaReadyHasta = null, string DJAI = null, Paginador Paginador = null, bool? Importaciones = null, bool? Exportaciones = null, int? CantidadDiasProximosVencimientoSuspensiva = null)
        {

            FechaOficializacionDesde = Utils.RevisarFecha(FechaOficializacionDesde);
            FechaOficializacionHasta = Utils.RevisarFecha(FechaOficializacionHasta);
            FechaReadyDesde = Utils.RevisarFecha(FechaReadyDesde);
            FechaReadyHasta = Utils.RevisarFecha(FechaReadyHasta);

            NroDespacho = Utils.RevisarLista(NroDespacho);
            Aduanas = Utils.RevisarLista(Aduanas);
            ImpoExpo = Utils.RevisarLista(ImpoExpo);
            Despachantes = Utils.RevisarLista(Despachantes);
            Destinaciones = Utils.RevisarLista(Destinaciones);
            Paises = Utils.RevisarLista(Paises);
            ViasTransporte = Utils.RevisarLista(ViasTransporte);

            var TipoImpoExpo = new List<string>();
            if (Importaciones != null && Importaciones.Value) TipoImpoExpo.Add("I");
            if (Exportaciones != null && Exportaciones.Value) TipoImpoExpo.Add("E");

            // These three flags record which identifier filters carry a value. A blank or
            // whitespace-only IdentificadorPropio or NroReferenciaInterna counts as absent.
            var Nro = false;
            var Ref = false;
            var NroRef = false;

            if (NroDespacho != null && NroDespacho.Count > 0) Nro = true;
            if (IdentificadorPropio != null && IdentificadorPropio.Trim() != "") Ref = true;
            if (NroReferenciaInterna != null && NroReferenciaInterna.Trim() != "") NroRef = true;

            var BusquedaPorIdentificador = false;
            // Any identifier filter switches the search into identifier mode. In that mode only
            // the identifier, ImpoExpo and Despachantes parameters are sent, and every date,
            // location and document filter below is dropped.
            if (Nro || Ref || NroRef) BusquedaPorIdentificador = true;

            var Parametros = new List<SqlParameter>();

            // List filters travel as one comma-separated string each. For example, three
            // declaration numbers become "N1,N2,N3".
            if (Nro) Parametros.Add(new SqlParameter() { ParameterName = "NrosDespacho", Value = String.Join(",", NroDespacho), Direction = System.Data.ParameterDirection.Input });

            // A list of declaration numbers takes precedence over the other identifiers. When
            // NroDespacho has items, IdentificadorPropio and NroReferenciaInterna are not sent
            // even if they have values.
            if (!Nro && Ref) Parametros.Add(new SqlParameter() { ParameterName = "IdentificadorPropio", Value = IdentificadorPropio, Direction = System.Data.ParameterDirection.Input });
            if (!Nro && NroRef) Parametros.Add(new SqlParameter() { ParameterName = "NroReferenciaInterna", Value = NroReferenciaInterna, Direction = System.Data.ParameterDirection.Input });

            // The ImpoExpo and Despachantes CUIT filters are added in both modes, so they narrow
            // identifier searches too.
            if (ImpoExpo != null && ImpoExpo.Count > 0) Parametros.Add(new SqlParameter() { ParameterName = "ImpoExpo", Value = String.Join(",", ImpoExpo), Direction = System.Data.ParameterDirection.Input });
            if (Despachantes != null && Despachantes.Count > 0) Parametros.Add(new SqlParameter() { ParameterName = "Despachantes", Value = String.Join(",", Despachantes), Direction = System.Data.ParameterDirection.Input });

            if (!BusquedaPorIdentificador)
            {
                if (Aduanas != null && Aduanas.Count > 0) Parametros.Add(new SqlParameter() { ParameterName = "Aduanas", Value = String.Join(",", Aduanas), Direction = System.Data.ParameterDirection.Input });

                if (DocumentoTransporte != null) Parametros.Add(new SqlParameter() { ParameterName = "DocumentoTransporte", Value = DocumentoTransporte, Direction = System.Data.ParameterDirection.Input });

                if (Destinaciones != null && Destinaciones.Count > 0) Parametros.Add(new SqlParameter() { ParameterName = "Destinaciones", Value = String.Join(",", Destinaciones), Direction = System.Data.ParameterDirection.Input });

                if (MarcaBulto != null) Parametros.Add(new SqlParameter() { ParameterName = "MarcaBulto", Value = MarcaBulto, Direction = System.Data.ParameterDirection.Input });

                if (FechaOficializacionDesde != null) Parametros.Add(new SqlParameter() { ParameterName = "FechaOficializacionDesde", Value = FechaOficializacionDesde, Direction = System.Data.ParameterDirection.Input });
                if (FechaOficializacionHasta != null) Parametros.Add(new SqlParameter() { ParameterName = "FechaOficializacionHasta", Value = FechaOficializacionHasta, Direction = System.Data.ParameterDirection.Input });

                if (FechaReadyDesde != null) Parametros.Add(new SqlParameter() { ParameterName = "FechaReadyDesde", Value = FechaReadyDesde, Direction = System.Data.ParameterDirection.Input });
                if (FechaReadyHasta != null) Parametros.Add(new SqlParameter() { ParameterName = "FechaReadyHasta", Value = FechaReadyHasta, Direction = System.Data.ParameterDirection.Input });

                if (NroFactura != null) Parametros.Add(new SqlParameter() { ParameterName = "NroFactura", Value = NroFactura, Direction = System.Data.ParameterDirection.Input });

                if (Paises != null && Paises.Count > 0) Parametros.Add(new SqlParameter() { ParameterName = "Paises", Value = String.Join(",", Paises), Direction = System.Data.ParameterDirection.Input });

                if (ViasTransporte != null && ViasTransporte.Count > 0) Parametros.Add(new SqlParameter() { ParameterName = "ViasTransporte", Value = String.Join(",", ViasTransporte), Direction = System.Data.ParameterDirection.Input });

                // The procedure receives this value under the name
                // CantidadDiasVencimientoSuspensiva, which is shorter than the C# parameter name.
                if (CantidadDiasProximosVencimientoSuspensiva != null) Parametros.Add(new SqlParameter() { ParameterName = "CantidadDiasVencimientoSuspensiva", Value = CantidadDiasProximosVencimientoSuspensiva, Direction = System.Data.ParameterDirection.Input });
            }

            Parametros.Add(new SqlParameter() { ParameterName = "Pagina", Value = Paginador != null ? (object)Paginador.Pagina : null, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "TamañoPagina", Value = Paginador != null ? (object)Paginador.TamañoPagina : null, Direction = System.Data.ParameterDirection.Input });
            // This static setting is shared by every caller of BaseDatosUtils, so it is set right
            // before each execution rather than once.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ListaResultados = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarNrosDespachos", Parametros, true);
            var ListaDespachos = new List<string>();

            // Only the first result table is read. Column 0 holds the declaration number and
            // column 1 holds the total match count.
            foreach (DataRow Resultado in ListaResultados.Tables[0].Rows)
            {
                ListaDespachos.Add(Resultado[0].ToString());
                // The count is written again for every row, so it ends as the value in the last
                // row. When the page is empty, CantidadRegistros keeps whatever value it had
                // before. A non-numeric value makes int.Parse throw.
                if (Paginador != null) Paginador.CantidadRegistros = int.Parse(Resultado[1].ToString());
            }
            return ListaDespachos;
        }

        /// <summary>
        /// Builds the general report rows for the given declaration numbers from the procedure
        /// SeleccionarReporteDespachosGeneral. Every field stays a string except the date fields,
        /// which are parsed to DateTime. The order of the returned list follows the procedure's
        /// result rows.
        /// </summary>
        public static List<DespachoOficializadoViewLista> SeleccionarReporteGeneral(List<string> NrosDespacho, int? Pagina, int? TamañoPagina)
        {
            var Despachos = new List<DespachoOficializadoViewLista>();

            var Parametros = new List<SqlParameter>();
            // The numbers are joined with commas into a single parameter. An empty list sends "",
            // and a null list makes String.Join throw.
            Parametros.Add(new SqlParameter() { ParameterName = "NrosDespacho", Value = String.Join(",", NrosDespacho), Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ListaResultados = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarReporteDespachosGeneral", Parametros, true);
            LogsUtils.Loguear("[DespachosDA.SeleccionarReporteGeneral] Datos Obtenidos de la base de datos", TipoLogEnum.Info);
            // Each column name used below must exist in the first result table, because the
            // DataRow indexer throws for an unknown name and most reads sit outside any try.
            foreach (DataRow item in ListaResultados.Tables[0].Rows)
            {
                var Despacho = new DespachoOficializadoViewLista();

                Despacho.NroDespacho = item["NroDespacho"].ToString();
                Despacho.DJAI = item["DJAI"].ToString();
                Despacho.NroReferenciaInterna = item["NroReferenciaInterna"].ToString();
                // A SQL NULL comes back from the DataRow indexer as DBNull.Value, not null, so
                // these null checks pass. ToString then gives "", DateTime.Parse rejects it, and
                // the empty catch leaves the date at its default. Both ToString and Parse use the
                // current culture.
                if (item["FechaOficializacion"] != null)
                { try { string Fecha = item["FechaOficializacion"].ToString(); Despacho.FechaOficializacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["CuitImpoExpo"] != null) Despacho.CUITImpoExpo = item["CuitImpoExpo"].ToString();
                if (item["NombreImpoExpo"] != null) Despacho.ImpoExpo = item["NombreImpoExpo"].ToString();
                if (item["CuitDespachante"] != null) Despacho.CUITDespachante = item["CuitDespachante"].ToString();
                if (item["FechaReady"] != null)
                { try { string Fecha = item["FechaReady"].ToString(); Despacho.FechaReady = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["IdentificadorPropio"] != null) Despacho.IdentificadorPropio = item["IdentificadorPropio"].ToString();
                Despacho.Destinacion = item["Destinacion"].ToString();
                Despacho.Tipo = item["TipoImpoExpo"].ToString();
                Despacho.Aduana = item["Aduana"].ToString();
                Despacho.AduanaDestSalida = item["AduanaDestSalida"].ToString();
                Despacho.Pais = item["Pais"].ToString();
                Despacho.CondicionVenta = item["CondicionVenta"].ToString();
                Despacho.DivisaFOB = item["DivisaFOB"].ToString();
                Despacho.MontoFOB = item["MontoFOB"].ToString();
                Despacho.FOBDolares = item["MontoFOBTotDol"].ToString();
                Despacho.BaseImponible = item["BaseImponible"].ToString();
                Despacho.DivisaFlete = item["DivisaFlete"].ToString();
                Despacho.MontoFlete = item["MontoFlete"].ToString();
                Despacho.DivisaSeguro = item["DivisaSeguro"].ToString();
                Despacho.MontoSeguro = item["MontoSeguro"].ToString();
                Despacho.MedioTransporte = item["MedioTransporte"].ToString();
                Despacho.Guia = item["NroGuia"].ToString();
                Despacho.DepositoLugarGiro = item["CodigoDeposito"].ToString();
                if (item["FechaEmbarque"] != null)
                { try { string Fecha = item["FechaEmbarque"].ToString(); Despacho.FechaEmbarque = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaPresentacion"] != null)
                { try { string Fecha = item["FechaPresentacion"].ToString(); Despacho.FechaPresentada = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaAutorizacionRetiro"] != null)
                { try { string Fecha = item["FechaAutorizacionRetiro"].ToString(); Despacho.FechaAutorizacionRetiro = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaAutorizacionReintegro"] != null)
                { try { string Fecha = item["FechaAutorizacionReintegro"].ToString(); Despacho.FechaAutorizacionReintegro = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCancelacion"] != null)
                { try { string Fecha = item["FechaCancelacion"].ToString(); Despacho.FechaCancelada = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaDigitalizacion"] != null)
                { try { string Fecha = item["FechaDigitalizacion"].ToString(); Despacho.FechaDigitalizacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                Despacho.Manifiesto = item["NroRegManifiesto"].ToString();
                Despacho.CantBultos = item["CantidadBultos"].ToString();
                Despacho.PesoBultosSIM = item["PesoBrutoBultos"].ToString();
                try
                {
                    if (item["CodigoCanal"] != null)
                    { Despacho.Canal = item["CodigoCanal"].ToString(); }
                    // The code in CodigoCanal is replaced by the Canal text unless it is "0" or
                    // blank. For example, a code of "0" or "" is kept as is, while any other code
                    // takes the Canal value. The try keeps a missing Canal column from stopping
                    // the report, leaving the code in place.
                    if (Despacho.Canal != "0" && Despacho.Canal.Trim() != "" && item["Canal"] != null) Despacho.Canal = item["Canal"].ToString();
                }
                catch (System.Exception ex) { }
                Despacho.Estado = item["EstadoDeclaracion"].ToString();
                Despacho.VendedorCliente = item["CompradorVendedor"].ToString();
                if (item["FechaPrecumplido"] != null)
                { try { string Fecha = item["FechaPrecumplido"].ToString(); Despacho.FechaPrecumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCumplido"] != null)
                { try { string Fecha = item["FechaCumplido"].ToString(); Despacho.FechaCumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                Despacho.NroFactura = item["Facturas"].ToString();
                Despachos.Add(Despacho);
            }

            return Despachos;
        }

        /// <summary>
        /// Builds the refund report rows from SeleccionarReporteDespachosReintegros. The status
        /// indicator is translated to text through ObtenerEstadoReintegro. The blocking period
        /// dates are copied as raw strings, while the other dates are parsed.
        /// </summary>
        public static List<DespachoOficializadoReintegroViewLista> SeleccionarReporteReintegro(List<string> NrosDespacho, int? Pagina, int? TamañoPagina)
        {
            var Despachos = new List<DespachoOficializadoReintegroViewLista>();

            var Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter() { ParameterName = "NrosDespacho", Value = String.Join(",", NrosDespacho), Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ListaResultados = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarReporteDespachosReintegros", Parametros, true);
            LogsUtils.Loguear("[DespachosDA.SeleccionarReporteReintegro] Datos Obtenidos de la base de datos", TipoLogEnum.Info);


            foreach (DataRow item in ListaResultados.Tables[0].Rows)
            {
                var Despacho = new DespachoOficializadoReintegroViewLista();

                Despacho.NroDespacho = item["NroDespacho"].ToString();
                // For a SQL NULL the indicator arrives as "". ObtenerEstadoReintegro maps that to
                // "".
                if (item["IndicadorEstadoReintegro"] != null)
                { Despacho.EstadoReintegro = ObtenerEstadoReintegro(item["IndicadorEstadoReintegro"].ToString()); }
                if (item["Destinacion"] != null) Despacho.Destinacion = item["Destinacion"].ToString();
                if (item["Aduana"] != null) Despacho.Aduana = item["Aduana"].ToString();
                if (item["Pais"] != null) Despacho.Destino = item["Pais"].ToString();
                if (item["FechaOficializacion"] != null)
                { try { string Fecha = item["FechaOficializacion"].ToString(); Despacho.FechaOficializacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCumplido"] != null)
                { try { string Fecha = item["FechaCumplido"].ToString(); Despacho.FechaCumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCierreVenta"] != null)
                { try { string Fecha = item["FechaCierreVenta"].ToString(); Despacho.FechaCierreVenta = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaAutorizacionReintegro"] != null)
                { try { string Fecha = item["FechaAutorizacionReintegro"].ToString(); Despacho.FechaAutorizado = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCreacionDevolucion"] != null)
                { try { string Fecha = item["FechaCreacionDevolucion"].ToString(); Despacho.FechaCreacionDevolucion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaEmbarque"] != null)
                { try { string Fecha = item["FechaEmbarque"].ToString(); Despacho.FechaEmbarque = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                Despacho.Facturas = item["Facturas"].ToString();
                // The start and end of each blocking period are kept as the column's ToString
                // text, not as parsed dates, so a SQL NULL becomes "" here rather than an unset
                // value.
                if (item["FechaInicioBloqueoPRES"] != null)
                { try { string Fecha = item["FechaInicioBloqueoPRES"].ToString(); Despacho.FechaInicioBloqueoPRES = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoPRES"] != null)
                { try { string Fecha = item["FechaFinBloqueoPRES"].ToString(); Despacho.FechaFinBloqueoPRES = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoOPFI"] != null)
                { try { string Fecha = item["FechaInicioBloqueoOPFI"].ToString(); Despacho.FechaInicioBloqueoOPFI = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoOPFI"] != null)
                { try { string Fecha = item["FechaFinBloqueoOPFI"].ToString(); Despacho.FechaFinBloqueoOPFI = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoNDFC"] != null)
                { try { string Fecha = item["FechaInicioBloqueoNDFC"].ToString(); Despacho.FechaInicioBloqueoNDFC = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoNDFC"] != null)
                { try { string Fecha = item["FechaFinBloqueoNDFC"].ToString(); Despacho.FechaFinBloqueoNDFC = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoOTRO"] != null)
                { try { string Fecha = item["FechaInicioBloqueoOTRO"].ToString(); Despacho.FechaInicioBloqueoOTRO = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoOTRO"] != null)
                { try { string Fecha = item["FechaFinBloqueoOTRO"].ToString(); Despacho.FechaFinBloqueoOTRO = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoDENU"] != null)
                { try { string Fecha = item["FechaInicioBloqueoDENU"].ToString(); Despacho.FechaInicioBloqueoDENU = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoDENU"] != null)
                { try { string Fecha = item["FechaFinBloqueoDENU"].ToString(); Despacho.FechaFinBloqueoDENU = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoCIPE"] != null)
                { try { string Fecha = item["FechaInicioBloqueoCIPE"].ToString(); Despacho.FechaInicioBloqueoCIPE = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoCIPE"] != null)
                { try { string Fecha = item["FechaFinBloqueoCIPE"].ToString(); Despacho.FechaFinBloqueoCIPE = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoNDRR"] != null)
                { try { string Fecha = item["FechaInicioBloqueoNDRR"].ToString(); Despacho.FechaInicioBloqueoNDRR = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoNDRR"] != null)
                { try { string Fecha = item["FechaFinBloqueoNDRR"].ToString(); Despacho.FechaFinBloqueoNDRR = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoBBDD"] != null)
                { try { string Fecha = item["FechaInicioBloqueoBBDD"].ToString(); Despacho.FechaInicioBloqueoBBDD = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoBBDD"] != null)
                { try { string Fecha = item["FechaFinBloqueoBBDD"].ToString(); Despacho.FechaFinBloqueoBBDD = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoR325"] != null)
                { try { string Fecha = item["FechaInicioBloqueoR325"].ToString(); Despacho.FechaInicioBloqueoR325 = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoR325"] != null)
                { try { string Fecha = item["FechaFinBloqueoR325"].ToString(); Despacho.FechaFinBloqueoR325 = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoDIGI"] != null)
                { try { string Fecha = item["FechaInicioBloqueoDIGI"].ToString(); Despacho.FechaInicioBloqueoDIGI = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoDIGI"] != null)
                { try { string Fecha = item["FechaFinBloqueoDIGI"].ToString(); Despacho.FechaFinBloqueoDIGI = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaInicioBloqueoAUTO"] != null)
                { try { string Fecha = item["FechaInicioBloqueoAUTO"].ToString(); Despacho.FechaInicioBloqueoAUTO = Fecha; } catch (System.Exception ex) { } }
                if (item["FechaFinBloqueoAUTO"] != null)
                { try { string Fecha = item["FechaFinBloqueoAUTO"].ToString(); Despacho.FechaFinBloqueoAUTO = Fecha; } catch (System.Exception ex) { } }
                if (item["NroReferenciaInterna"] != null) Despacho.NroReferenciaInterna = item["NroReferenciaInterna"].ToString();
                if (item["FechaDigitalizacion"] != null)
                { try { string Fecha = item["FechaDigitalizacion"].ToString(); Despacho.FechaDigitalizacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                Despachos.Add(Despacho);
            }


            return Despachos;
        }

        /// <summary>
        /// Builds the status report rows from SeleccionarReporteDespachosEstados. The state and
        /// channel are kept as raw codes, and each date column is parsed with the same empty-catch
        /// pattern as the other reports.
        /// </summary>
        public static List<DespachoOficializadoEstadoViewLista> SeleccionarReporteEstados(List<string> NrosDespacho, int? Pagina, int? TamañoPagina)
        {
            var Despachos = new List<DespachoOficializadoEstadoViewLista>();

            var Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter() { ParameterName = "NrosDespacho", Value = String.Join(",", NrosDespacho), Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ListaResultados = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarReporteDespachosEstados", Parametros, true);
            LogsUtils.Loguear("[DespachosDA.SeleccionarReporteEstados] Datos Obtenidos de la base de datos", TipoLogEnum.Info);


            foreach (DataRow item in ListaResultados.Tables[0].Rows)
            {
                var Despacho = new DespachoOficializadoEstadoViewLista();

                Despacho.NroDespacho = item["NroDespacho"].ToString();
                if (item["CuitImpoExpo"] != null) Despacho.CuitImpoExpo = item["CuitImpoExpo"].ToString();
                if (item["CodigoEstadoDeclaracion"] != null) Despacho.CodigoEstadoDeclaracion = item["CodigoEstadoDeclaracion"].ToString();
                if (item["CodigoCanal"] != null) Despacho.CodigoCanal = item["CodigoCanal"].ToString();
                if (item["FechaOficializacion"] != null)
                { try { string Fecha = item["FechaOficializacion"].ToString(); Despacho.FechaOficializacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaPresentacion"] != null)
                { try { string Fecha = item["FechaPresentacion"].ToString(); Despacho.FechaPresentacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaAutorizacionRetiro"] != null)
                { try { string Fecha = item["FechaAutorizacionRetiro"].ToString(); Despacho.FechaAutorizacionRetiro = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCancelacion"] != null)
                { try { string Fecha = item["FechaCancelacion"].ToString(); Despacho.FechaCancelacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCumplido"] != null)
                { try { string Fecha = item["FechaCumplido"].ToString(); Despacho.FechaCumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaSalida"] != null)
                { try { string Fecha = item["FechaSalida"].ToString(); Despacho.FechaSalida = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaSalida"] != null)
                { try { string Fecha = item["FechaEmbarque"].ToString(); Despacho.FechaEmbarque = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }

                // The raw refund indicator letter is stored untranslated here, unlike
                // SeleccionarReporteReintegro, which passes it through ObtenerEstadoReintegro.
                if (item["IndicadorEstadoReintegro"] != null) Despacho.IndicadorEstadoReintegro = item["IndicadorEstadoReintegro"].ToString();

                if (item["FechaPrecumplido"] != null)
                { try { string Fecha = item["FechaPrecumplido"].ToString(); Despacho.FechaPrecumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaAutorizacionReintegro"] != null)
                { try { string Fecha = item["FechaAutorizacionReintegro"].ToString(); Despacho.FechaAutorizacionReintegro = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCreacionDevolucion"] != null)
                { try { string Fecha = item["FechaCreacionDevolucion"].ToString(); Despacho.FechaCreacionDevolucion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaPagoDevolucion"] != null)
                { try { string Fecha = item["FechaPagoDevolucion"].ToString(); Despacho.FechaPagoDevolucion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaDigitalizacion"] != null)
                { try { string Fecha = item["FechaDigitalizacion"].ToString(); Despacho.FechaDigitalizacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                Despachos.Add(Despacho);
            }
            return Despachos;
        }

        /// <summary>
        /// Builds the suspensive regime report rows. It reads the authorized days and the extension
        /// days, then recomputes the due dates from the official date.
        /// </summary>
        public static List<DespachoOficializadoSuspensivaViewLista> SeleccionarReporteSuspensivas(List<string> NrosDespacho, int? Pagina, int? TamañoPagina)
        {

            var Despachos = new List<DespachoOficializadoSuspensivaViewLista>();

            var Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter() { ParameterName = "NrosDespacho", Value = String.Join(",", NrosDespacho), Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ListaResultados = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarReporteDespachosSuspensivas", Parametros, true);
            LogsUtils.Loguear("[DespachosDA.SeleccionarReporteSuspensivas] Datos Obtenidos de la base de datos", TipoLogEnum.Info);
            foreach (DataRow item in ListaResultados.Tables[0].Rows)
            {
                var Despacho = new DespachoOficializadoSuspensivaViewLista();

                Despacho.NroDespacho = item["NroDespacho"].ToString();
                if (item["NroReferenciaInterna"] != null)
                    Despacho.NroReferenciaInterna = item["NroReferenciaInterna"].ToString();
                if (item["FechaOficializacion"] != null)
                { try { string Fecha = item["FechaOficializacion"].ToString(); Despacho.FechaOficializacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                // int.Parse has no try around it, so a non-numeric day count throws and stops the
                // whole report.
                if (item["CantidadDiasAutorizadosDestinacionSuspensiva"] != DBNull.Value)
                { Despacho.CantidadDiasAutorizadosDestinacionSuspensiva = int.Parse(item["CantidadDiasAutorizadosDestinacionSuspensiva"].ToString()); }
                if (item["FechaVencimientoDestinacionSuspensiva"] != null)
                { try { string Fecha = item["FechaVencimientoDestinacionSuspensiva"].ToString(); Despacho.FechaVencimiento = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["CantidadDiasProrrogaDestinacionSuspensiva"] != DBNull.Value)
                { Despacho.CantidadDiasProrrogaDestinacionSuspensiva = int.Parse(item["CantidadDiasProrrogaDestinacionSuspensiva"].ToString()); }
                if (item["MotivoDestinacionSuspensiva"] != null) Despacho.MotivoSuspensiva = item["MotivoDestinacionSuspensiva"].ToString();

                // These start at 0, so a declaration without authorized days gets a due date equal
                // to its FechaOficializacion.
                int CantidadDiasVencimiento = 0;
                int CantidadDiasVencimientoProrroga = 0;
                if (Despacho.CantidadDiasAutorizadosDestinacionSuspensiva != null) CantidadDiasVencimiento = Despacho.CantidadDiasAutorizadosDestinacionSuspensiva.Value;
                // The extension due date is counted from FechaOficializacion using the authorized
                // days plus the extension days. For example, 90 authorized plus 30 extension gives
                // 120. A null or zero extension leaves the total at 0, and no extension date is
                // set.
                if (Despacho.CantidadDiasProrrogaDestinacionSuspensiva != null && Despacho.CantidadDiasProrrogaDestinacionSuspensiva != 0) CantidadDiasVencimientoProrroga = CantidadDiasVencimiento + Despacho.CantidadDiasProrrogaDestinacionSuspensiva.Value;
                if (Despacho.FechaOficializacion != null)
                {
                    // When FechaOficializacion was parsed, this overwrites the FechaVencimiento
                    // read from the FechaVencimientoDestinacionSuspensiva column. For an official
                    // day D with 90 authorized days, the result is D + 90. When
                    // FechaOficializacion is unset, the value from the column stays.
                    Despacho.FechaVencimiento = Despacho.FechaOficializacion.Value.AddDays(double.Parse(CantidadDiasVencimiento.ToString()));
                    if (CantidadDiasVencimientoProrroga > 0)
                    {
                        // This is set only for a positive total. If the sum comes out zero or
                        // negative, for example 90 authorized with -100 extension giving -10,
                        // FechaVencimientoProrroga stays unset.
                        Despacho.FechaVencimientoProrroga = Despacho.FechaOficializacion.Value.AddDays(double.Parse(CantidadDiasVencimientoProrroga.ToString()));
                    }
                }
                Despachos.Add(Despacho);
            }

            return Despachos;
        }



        /// <summary>
        /// Builds the operations report. Amounts, package counts and weights are parsed to double
        /// with the current culture. These parses have no try, so a non-numeric value throws for the
        /// whole report.
        /// </summary>
        public static List<DespachoOperacionesViewLista> SeleccionarReporteOperaciones(List<string> NrosDespacho, int? Pagina, int? TamañoPagina)
        {

            // Rows keep the procedure's order. NrosDespacho is joined the same way as in the other
            // reports.
            var Despachos = new List<DespachoOperacionesViewLista>();

            var Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter() { ParameterName = "NrosDespacho", Value = String.Join(",", NrosDespacho), Direction = System.Data.ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ListaResultados = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarReporteDespachosOperaciones", Parametros, true);
            LogsUtils.Loguear("[DespachosDA.SeleccionarReporteDespachosOperaciones] Datos Obtenidos de la base de datos", TipoLogEnum.Info);
            foreach (DataRow item in ListaResultados.Tables[0].Rows)
            {
                var Despacho = new DespachoOperacionesViewLista();

                Despacho.NroDespacho = item["NroDespacho"].ToString();
                if (item["NroReferenciaInterna"] != null) Despacho.NroReferenciaInterna = item["NroReferenciaInterna"].ToString();
                if (item["CuitImpoExpo"] != null) Despacho.CuitImpoExpo = item["CuitImpoExpo"].ToString();
                if (item["NombreImpoExpo"] != null) Despacho.RazonSocial = item["NombreImpoExpo"].ToString();
                if (item["CuitDespachante"] != null) Despacho.CuitDespachante = item["CuitDespachante"].ToString();
                if (item["IdentificadorPropio"] != null) Despacho.Referencia = item["IdentificadorPropio"].ToString();
                if (item["NroReferenciaInterna"] != null) Despacho.NroReferenciaInterna = item["NroReferenciaInterna"].ToString();
                if (item["Destinacion"] != null) Despacho.Destinacion = item["Destinacion"].ToString();
                if (item["FechaOficializacion"] != null)
                { try { string Fecha = item["FechaOficializacion"].ToString(); Despacho.FechaOficializado = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["Aduana"] != null) Despacho.Aduana = item["Aduana"].ToString();
                if (item["AduanaDestinoSalida"] != null) Despacho.AduanaDestinoSalida = item["AduanaDestinoSalida"].ToString();
                if (item["Pais"] != null) Despacho.Pais = item["Pais"].ToString();
                if (item["CondicionVenta"] != null) Despacho.CondicionVenta = item["CondicionVenta"].ToString();
                if (item["DivisaFOB"] != null) Despacho.DivisaFOB = item["DivisaFOB"].ToString();
                // The numeric columns are tested against DBNull.Value, so a SQL NULL leaves the
                // amount unset instead of reaching double.Parse.
                if (item["MontoFOB"] != DBNull.Value) Despacho.MontoFOB = double.Parse(item["MontoFOB"].ToString());
                if (item["MontoFOBTotDol"] != DBNull.Value) Despacho.FOBDolares = double.Parse(item["MontoFOBTotDol"].ToString());
                if (item["BaseImponible"] != DBNull.Value) Despacho.BaseImponible = double.Parse(item["BaseImponible"].ToString());
                if (item["DivisaFlete"] != null) Despacho.DivisaFlete = item["DivisaFlete"].ToString();
                if (item["MontoFlete"] != DBNull.Value) Despacho.MontoFlete = double.Parse(item["MontoFlete"].ToString());
                if (item["DivisaSeguro"] != null) Despacho.DivisaSeguro = item["DivisaSeguro"].ToString();
                if (item["MontoSeguro"] != DBNull.Value) Despacho.MontoSeguro = double.Parse(item["MontoSeguro"].ToString());
                if (item["MedioTransporte"] != null) Despacho.MedioTransporte = item["MedioTransporte"].ToString();
                if (item["NroGuia"] != null) Despacho.Guia = item["NroGuia"].ToString();
                if (item["CodigoDeposito"] != null) Despacho.DepositoLugarGiro = item["CodigoDeposito"].ToString();
                if (item["FechaEmbarque"] != null)
                { try { string Fecha = item["FechaEmbarque"].ToString(); Despacho.FechaEmbarque = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaPresentacion"] != null)
                { try { string Fecha = item["FechaPresentacion"].ToString(); Despacho.FechaPresentada = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaAutorizacionReintegro"] != null)
                { try { string Fecha = item["FechaAutorizacionReintegro"].ToString(); Despacho.FechaAutorizada = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCancelacion"] != null)
                { try { string Fecha = item["FechaCancelacion"].ToString(); Despacho.FechaCancelada = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaDigitalizacion"] != null)
                { try { string Fecha = item["FechaDigitalizacion"].ToString(); Despacho.FechaDigitalizacion = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["NroRegManifiesto"] != null) Despacho.Manifiesto = item["NroRegManifiesto"].ToString();
                if (item["CantidadBultos"] != DBNull.Value) Despacho.Bultos = double.Parse(item["CantidadBultos"].ToString());
                if (item["PesoBrutoBultos"] != DBNull.Value) Despacho.PesoBultosSIM = double.Parse(item["PesoBrutoBultos"].ToString());
                // In this report Canal keeps the raw CodigoCanal value. The general report
                // replaces it with the Canal text instead.
                if (item["CodigoCanal"] != null) Despacho.Canal = item["CodigoCanal"].ToString();
                if (item["EstadoDeclaracion"] != null) Despacho.Estado = item["EstadoDeclaracion"].ToString();
                if (item["CompradorVendedor"] != null) Despacho.VendedorCliente = item["CompradorVendedor"].ToString();
                if (item["FechaPrecumplido"] != null)
                { try { string Fecha = item["FechaPrecumplido"].ToString(); Despacho.FechaPrecumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }
                if (item["FechaCumplido"] != null)
                { try { string Fecha = item["FechaCumplido"].ToString(); Despacho.FechaCumplido = DateTime.Parse(Fecha); } catch (System.Exception ex) { } }

                Despachos.Add(Despacho);
            }
            return Despachos;
        }

        /// <summary>
        /// Sends each listed field of the Despacho to the stored procedure
        /// InsertarActualizarDespachoDigitalizado, each as an input parameter named after its
        /// property. The call returns nothing to the caller.
        /// </summary>
        public static void InsertarActualizarDespachoDigitalizado(Despacho Despacho)
        {
            var Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = Despacho.NroDespacho, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "CodigoAduana", Value = Despacho.CodigoAduana, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "CantidadFojas", Value = Despacho.CantidadFojas, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "CantidadPaginas", Value = Despacho.CantidadPaginas, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "CuitDespachante", Value = Despacho.CuitDespachante, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "CuitImpoExpo", Value = Despacho.CuitImpoExpo, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "CuitTransporte", Value = Despacho.CuitTransporte, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "EstadoDeclaracion", Value = Despacho.EstadoDeclaracion, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "EstadoPSADID", Value = Despacho.EstadoPSADID, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Facturado", Value = Despacho.Facturado, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "EtiquetaOneil", Value = Despacho.EtiquetaOneil, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia1Desde", Value = Despacho.Familia1Desde, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia1Hasta", Value = Despacho.Familia1Hasta, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia2Desde", Value = Despacho.Familia2Desde, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia2Hasta", Value = Despacho.Familia2Hasta, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia3Desde", Value = Despacho.Familia3Desde, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia3Hasta", Value = Despacho.Familia3Hasta, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia4Desde", Value = Despacho.Familia4Desde, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia4Hasta", Value = Despacho.Familia4Hasta, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia5Desde", Value = Despacho.Familia5Desde, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Familia5Hasta", Value = Despacho.Familia5Hasta, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "FechaDigitalizacion", Value = Despacho.FechaDigitalizacion, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "FechaEstadoAFIP", Value = Despacho.FechaEstadoAFIP, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "FechaPdfExiste", Value = Despacho.FechaPdfExiste, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "FechaTransferenciaFacturacion", Value = Despacho.FechaTransferenciaFacturacion, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "FechaWsDok", Value = Despacho.FechaWsDok, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "NumeroCajaID", Value = Despacho.NumeroCajaID, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "TramiteID", Value = Despacho.TramiteID, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "TransporteID", Value = Despacho.TransporteID, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "IndicacionLugarFisico", Value = Despacho.IndicacionLugarFisico, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "NroFactura", Value = Despacho.NroFactura, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "NumeroLegajo", Value = Despacho.NumeroLegajo, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "SIGEA", Value = Despacho.SIGEA, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "Ticket", Value = Despacho.Ticket, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "UnidadNegocio", Value = Despacho.UnidadNegocio, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "UnidadServicio", Value = Despacho.UnidadServicio, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter() { ParameterName = "MedioTransporte", Value = Despacho.MedioTransporte, Direction = System.Data.ParameterDirection.Input });
            // The shared static connection string must be set before the execution below, just as
            // in the other stored-procedure calls.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("InsertarActualizarDespachoDigitalizado", Parametros, true);

        }

        /// <summary>
        /// Translates a one-letter refund indicator into display text. The input is trimmed and
        /// upper-cased first, so " p" gives "DEVOLUCION GENERADA". Null and any letter outside the
        /// five cases give "".
        /// </summary>
        public static string ObtenerEstadoReintegro(string IndicadorEstadoReintegro)
        {
            if (IndicadorEstadoReintegro == null) return "";
            IndicadorEstadoReintegro = IndicadorEstadoReintegro.Trim().ToUpper();
            switch (IndicadorEstadoReintegro)
            {
                case "P":
                    return "DEVOLUCION GENERADA";
                case "O":
                    return "OTRO";
                case "A":
                    return "REINT. A AUTORIZAR";
                case "C":
                    return "REINTEGRO OBSERVADO";
                case "T":
                    return "TRANSFERIDO";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Returns up to 300 declaration numbers, newest first, for one fixed CuitImpoExpo. Each
        /// has a FechaLlegadaTransporte text equal to '1/1/1' or without any ':', which excludes
        /// values that already carry a time.
        /// </summary>
        public static List<string> ObtenerPendientesFechaLlegadaTransporte()
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The "<> ''" condition excludes empty text. A NULL FechaLlegadaTransporte makes
                // every comparison unknown, so those rows are not returned either. Writing a value
                // that contains ':' through ActualizarFechaLlegadaTransporte takes a row out of
                // this list.
                return con.Query<string>("select top 300 NroDespacho from Despacho where (FechaLlegadaTransporte = '1/1/1' or FechaLlegadaTransporte not like '%:%') and FechaLlegadaTransporte <> '' and CuitImpoExpo = '30000000007' order by FechaOficializacion desc").ToList();
            }
        }

        /// <summary>
        /// Stores the given text unchanged as FechaLlegadaTransporte, for the row with that
        /// NroDespacho.
        /// </summary>
        public static void ActualizarFechaLlegadaTransporte(string NroDespacho, string FechaLlegadaTransporte)
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("Update Despacho set FechaLlegadaTransporte = @FechaLlegadaTransporte where NroDespacho = @NroDespacho", new { FechaLlegadaTransporte = FechaLlegadaTransporte, NroDespacho = NroDespacho });
            }
        }

        /// <summary>
        /// Overwrites DeclaracionCancelar on the Despacho row. The SIMI value read by
        /// ActualizarDatosDespachosMOA comes from the Item table, not from this column.
        /// </summary>
        public static void ActualizarDeclaracionCancelar(string NroDespacho, string DeclaracionCancelar)
        {
            using (IDbConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("Update Despacho set DeclaracionCancelar = @DeclaracionCancelar where NroDespacho = @NroDespacho", new { DeclaracionCancelar = DeclaracionCancelar, NroDespacho = NroDespacho });
            }
        }

        /// <summary>
        /// Calls the procedure Totales_SeleccionarCuits with the two DateTime bounds and maps each
        /// row to a DespachanteImpoExpoView. It uses the ConnectionString.Despachos() source, like
        /// SeleccionarPaginado.
        /// </summary>
        public static List<DespachanteImpoExpoView> SeleccionarDespachantesImpoExpo(DateTime Desde, DateTime Hasta)
        {
            using (var con = new SqlConnection(ConnectionString.Despachos()))
            {
                return con.Query<DespachanteImpoExpoView>("Totales_SeleccionarCuits", new { Desde = Desde, Hasta = Hasta }, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        public static List<string> SeleccionarSubRegimenes(string CuitDespachante, string CuitImpoExpo, int Año, int Mes, int Dia)
        {
            using (var con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Returns the distinct Destinacion values for one despachante and importer pair on
                // a single calendar day. Year, month and day are compared separately, so the time
                // of FechaOficializacion is ignored.
                return con.Query<string>("select distinct Destinacion from Despacho where CuitDespachante = @CuitDespachante and CuitImpoExpo = @CuitImpoExpo and year(FechaOficializacion) = @Año and month(FechaOficializacion) = @Mes and day(FechaOficializacion) = @Dia", new { CuitDespachante = CuitDespachante, CuitImpoExpo = CuitImpoExpo, Año = Año, Mes = Mes, Dia = Dia }).ToList();
            }
        }

    }
}
