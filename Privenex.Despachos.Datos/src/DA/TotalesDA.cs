/*
 * Reads and recalculates aggregated totals for despatcher and importer/exporter CUITs. The
 * Seleccionar methods read Totales tables with Dapper, filtering by two CUIT lists. The dated ones
 * also limit a day range by comparing a yyyyMMdd string built in C# with the same string rebuilt
 * in SQL by ObtenerDesdeHasta. The Calcular methods only call stored procedures and return
 * nothing. Every method opens and disposes its own connection.
 */
using Dapper;
using Privenex.Despachos.Modelo.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
namespace Privenex.Despachos.Datos.DA
{
    public static class TotalesDA
    {
        /// <summary>
        /// Returns Totales rows whose CuitDespachante is in the first list, whose CuitImpoExpo is
        /// in the second, and whose date lies between Desde and Hasta. Both ends are included, and
        /// the time of day in the arguments is ignored.
        /// </summary>
        public static List<Totales> Seleccionar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo, DateTime Desde, DateTime Hasta)
        {
            // Builds yyyyMMdd text, e.g. 5 March 2023 gives "2023" + "03" + "05" = "20230305". For
            // four-digit years it has the same fixed width as the SQL side, so text order matches
            // date order.
            var t = Desde.Year.ToString() + Desde.Month.ToString("00") + Desde.Day.ToString("00");
            var h = Hasta.Year.ToString() + Hasta.Month.ToString("00") + Hasta.Day.ToString("00");
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                // Dapper expands each list into one parameter per element for the IN clause, and
                // an empty list matches no rows. The date condition is appended as SQL text that
                // refers to the @Desde and @Hasta values supplied below.
                return Connection.Query<Totales>("Select * from Totales where CuitDespachante in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo and " + ObtenerDesdeHasta(),
                new
                {
                    CuitsDespachantes = CuitsDespachantes,
                    CuitsImpoExpo = CuitsImpoExpo,
                    Desde = t,
                    Hasta = h,
                }).ToList();
            }
        }

        /// <summary>
        /// Same CUIT and inclusive day-range filter as Seleccionar, applied to Totales_SubRegimen.
        /// </summary>
        public static List<Totales_SubRegimen> SeleccionarSubRegimen(List<string> CuitsDespachantes, List<string> CuitsImpoExpo, DateTime Desde, DateTime Hasta)
        {
            var t = Desde.Year.ToString() + Desde.Month.ToString("00") + Desde.Day.ToString("00");
            var h = Hasta.Year.ToString() + Hasta.Month.ToString("00") + Hasta.Day.ToString("00");
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<Totales_SubRegimen>("Select * from Totales_SubRegimen where CuitDespachante in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo and " + ObtenerDesdeHasta(),
                new
                {
                    CuitsDespachantes = CuitsDespachantes,
                    CuitsImpoExpo = CuitsImpoExpo,
                    Desde = t,
                    Hasta = h,
                }).ToList();
            }
        }

        /// <summary>
        /// Same CUIT and inclusive day-range filter as Seleccionar, applied to
        /// Totales_ConceptosLiquidacion.
        /// </summary>
        public static List<Totales_ConceptosLiquidacion> SeleccionarLiquidacion(List<string> CuitsDespachantes, List<string> CuitsImpoExpo, DateTime Desde, DateTime Hasta)
        {
            var t = Desde.Year.ToString() + Desde.Month.ToString("00") + Desde.Day.ToString("00");
            var h = Hasta.Year.ToString() + Hasta.Month.ToString("00") + Hasta.Day.ToString("00");
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<Totales_ConceptosLiquidacion>("Select * from Totales_ConceptosLiquidacion where CuitDespachante in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo and " + ObtenerDesdeHasta(),
                new
                {
                    CuitsDespachantes = CuitsDespachantes,
                    CuitsImpoExpo = CuitsImpoExpo,
                    Desde = t,
                    Hasta = h,
                }).ToList();
            }
        }

        /// <summary>
        /// Undated totals: only the two CUIT lists filter the rows, and no date parameters are
        /// sent.
        /// </summary>
        public static List<TotalesSinPeriodo> SeleccionarSinPeriodo(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<TotalesSinPeriodo>("Select * from TotalesSinPeriodo where CuitDespachante in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo",
                new
                {
                    CuitsDespachantes = CuitsDespachantes,
                    CuitsImpoExpo = CuitsImpoExpo,
                }).ToList();
            }
        }

        public static List<TotalesSinPeriodo_Subregimen> SeleccionarSinPeriodoSubRegimen(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<TotalesSinPeriodo_Subregimen>("Select * from TotalesSinPeriodo_Subregimen where CuitDespachante in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo",
                new
                {
                    CuitsDespachantes = CuitsDespachantes,
                    CuitsImpoExpo = CuitsImpoExpo,
                }).ToList();
            }
        }
        /// <summary>
        /// Returns every row of Totales_Configuracion, unfiltered.
        /// </summary>
        public static List<Totales_Configuracion> SeleccionarConfiguracion()
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<Totales_Configuracion>("Select * from Totales_Configuracion").ToList();
            }
        }

        /// <summary>
        /// Deletes the configuration row with this ID. The statement runs through Query, so its
        /// empty result is discarded, and an unknown ID simply deletes nothing.
        /// </summary>
        public static void EliminarConfiguracion(int ID)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                Connection.Query("delete from Totales_Configuracion where ID = @ID",
                new
                {
                    ID = ID
                });
            }
        }

        public static string ObtenerDesdeHasta()
        {
            // Each part is zero-padded on the left and cut to width: Año 2023 gives '2023', Mes 3
            // gives '03', and Dia 5 gives '05', so together they form '20230305'.
            return "RIGHT(REPLICATE('0', 4) + CAST(Año AS nVARCHAR(5)), 4) + RIGHT(REPLICATE('0', 4) + CAST(Mes AS nVARCHAR(5)), 2) + RIGHT(REPLICATE('0', 2) + CAST(Dia AS nVARCHAR(5)), 2) >= @Desde " +
    "and RIGHT(REPLICATE('0', 4)+ CAST(Año AS nVARCHAR(5)), 4) + RIGHT(REPLICATE('0', 4) + CAST(Mes AS nVARCHAR(5)), 2) + RIGHT(REPLICATE('0', 2)+ CAST(Dia AS nVARCHAR(5)), 2) <= @Hasta ";
        }

        /// <summary>
        /// Runs the Totales_Calcular stored procedure for one CUIT pair and one day. The anonymous
        /// object's property names become the procedure's parameter names, so they must match it.
        /// </summary>
        public static void CalcularTotales(string CuitDespachante, string CuitImpoExpo, int Año, int Mes, int Dia)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                Connection.Query("Totales_Calcular", new
                {
                    CuitDespachante = CuitDespachante,
                    CuitImpoExpo = CuitImpoExpo,
                    Año = Año,
                    Mes = Mes,
                    Dia = Dia,
                }, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Runs Totales_CalcularSinPeriodo for one CUIT pair, with no date.
        /// </summary>
        public static void CalcularTotalesSinPeriodo(string CuitDespachante, string CuitImpoExpo)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                Connection.Query("Totales_CalcularSinPeriodo", new
                {
                    CuitDespachante = CuitDespachante,
                    CuitImpoExpo = CuitImpoExpo,
                }, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Undated calculation for one SubRegimen, through Totales_CalcularSinPeriodo_SubRegimen.
        /// </summary>
        public static void CalcularTotalesSinPeriodoSubRegimen(string CuitDespachante, string CuitImpoExpo, string SubRegimen)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                Connection.Query("Totales_CalcularSinPeriodo_SubRegimen", new
                {
                    CuitDespachante = CuitDespachante,
                    CuitImpoExpo = CuitImpoExpo,
                    SubRegimen = SubRegimen,
                }, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Day-level calculation for one SubRegimen, through Totales_CalcularSubregimen.
        /// </summary>
        public static void CalcularTotalesSubregimen(string CuitDespachante, string CuitImpoExpo, string SubRegimen, int Año, int Mes, int Dia)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                Connection.Query("Totales_CalcularSubregimen", new
                {
                    CuitDespachante = CuitDespachante,
                    CuitImpoExpo = CuitImpoExpo,
                    SubRegimen = SubRegimen,
                    Año = Año,
                    Mes = Mes,
                    Dia = Dia,
                }, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Day-level calculation for one CodigoConcepto and Destinacion, through
        /// Totales_CalcularLiquidacion.
        /// </summary>
        public static void CalcularTotalesLiquidacion(string CuitDespachante, string CuitImpoExpo, string CodigoConcepto, string Destinacion, int Año, int Mes, int Dia)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                Connection.Query("Totales_CalcularLiquidacion", new
                {
                    CuitDespachante = CuitDespachante,
                    CuitImpoExpo = CuitImpoExpo,
                    CodigoConcepto = CodigoConcepto,
                    Destinacion = Destinacion,
                    Año = Año,
                    Mes = Mes,
                    Dia = Dia,
                }, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Returns the first column of each row from Totales_SeleccionarDestinaciones as a string,
        /// for one CUIT pair.
        /// </summary>
        public static List<string> SeleccionarDestinaciones(string CuitDespachante, string CuitImpoExpo)
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<string>("Totales_SeleccionarDestinaciones", new
                {
                    CuitDespachante = CuitDespachante,
                    CuitImpoExpo = CuitImpoExpo,
                }, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        /// <summary>
        /// Returns the first column of each row from Totales_SeleccionarConceptosLiquidacion. The
        /// procedure takes no parameters.
        /// </summary>
        public static List<string> SeleccionarConceptosLiquidacion()
        {
            using (IDbConnection Connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return Connection.Query<string>("Totales_SeleccionarConceptosLiquidacion", commandType: CommandType.StoredProcedure).ToList();
            }
        }
    }
}
