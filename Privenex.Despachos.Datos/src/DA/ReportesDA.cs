/*
 * Runs reporting stored procedures against the despachos database and returns their rows. The four
 * operation reports and the reintegros-state report use Dapper: each sends its CUIT lists as
 * comma-joined strings in two parameters and maps result columns onto ReporteSQL by name. The
 * reintegros detail report builds a full SqlParameter list and sets the static connection string
 * of the BaseDatosUtils helper. It then runs the procedure through that helper and copies the
 * first result table into ReporteReintegros objects, one string field at a time. Each Dapper call
 * opens and disposes its own connection.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Reportes;
using Privenex.Despachos.Modelo.Views;
using Privenex.DatosGenericos.Modelo.Model;
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades.Grilla;
using Dapper;
using System;
using System.Collections.Generic;
using GarneRen.General.BaseDatos.SQL;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// The report methods differ mainly in the procedure they call, and one of them also differs in
    /// the connection string it reads.
    /// </summary>
    public static class ReportesDA
    {
        /// <summary>
        /// A null list becomes an empty string, so an omitted list sends "" to the procedure. A
        /// list such as "20111", "30222" is sent as "20111,30222", and the procedure decides how
        /// those strings filter.
        /// </summary>
        public static List<ReporteSQL> ObtenerReporteOperacionesDiaMes(List<string> CuitsImpoExpo = null, List<string> CuitsDespachantes = null)
        {
            using (IDbConnection dB = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {



                return dB.Query<ReporteSQL>
                    ("Reportes_OperacionesPorDiaMes",
                    new
                    {
                        ClientesDespachante = String.Join(",", (CuitsDespachantes ?? new List<string>()).ToArray()),
                        ClientesImpoExpo = String.Join(",", (CuitsImpoExpo ?? new List<string>()).ToArray())
                    }, commandType: CommandType.StoredProcedure).ToList();

            }




        }

        /// <summary>
        /// Shapes its parameters the same way as the per-day report but calls the per-year
        /// procedure. ReporteSQL properties are matched to result columns by name.
        /// </summary>
        public static List<ReporteSQL> ObtenerReporteOperacionesAnio(List<string> CuitsImpoExpo = null, List<string> CuitsDespachantes = null)
        {
            using (IDbConnection dB = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {



                return dB.Query<ReporteSQL>
                    ("Reportes_OperacionesPorAño",
                    new
                    {
                        ClientesDespachante = String.Join(",", (CuitsDespachantes ?? new List<string>()).ToArray()),
                        ClientesImpoExpo = String.Join(",", (CuitsImpoExpo ?? new List<string>()).ToArray())
                    }, commandType: CommandType.StoredProcedure).ToList();

            }




        }

        /// <summary>
        /// Shapes its parameters the same way again and calls the per-despachante procedure.
        /// </summary>
        public static List<ReporteSQL> ObtenerReporteOperacionesDespachante(List<string> CuitsImpoExpo = null, List<string> CuitsDespachantes = null)
        {
            using (IDbConnection dB = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {



                return dB.Query<ReporteSQL>
                    ("Reportes_OperacionesPorDespachante",
                    new
                    {
                        ClientesDespachante = String.Join(",", (CuitsDespachantes ?? new List<string>()).ToArray()),
                        ClientesImpoExpo = String.Join(",", (CuitsImpoExpo ?? new List<string>()).ToArray())
                    }, commandType: CommandType.StoredProcedure).ToList();

            }




        }


        /// <summary>
        /// Unlike the other methods here, this one opens the connection string named "Bank" from
        /// configuration, so that entry must exist and the database it names must hold this
        /// procedure.
        /// </summary>
        public static List<ReporteSQL> ObtenerReporteOperacionesDiasDigitalizacion(List<string> CuitsImpoExpo = null, List<string> CuitsDespachantes = null)
        {
            using (IDbConnection dB = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {



                return dB.Query<ReporteSQL>
                    ("Reportes_OperacionesDiasDigitalizacion",
                    new
                    {
                        ClientesDespachante = String.Join(",", (CuitsDespachantes ?? new List<string>()).ToArray()),
                        ClientesImpoExpo = String.Join(",", (CuitsImpoExpo ?? new List<string>()).ToArray())
                    }, commandType: CommandType.StoredProcedure).ToList();

            }




        }

        /// <summary>
        /// The despachante list comes first here, the reverse of the other report methods. Neither
        /// list is null-coalesced, so callers must pass both lists, even if empty.
        /// </summary>
        public static List<ReporteSQL> ObtenerReportesEstadosReintegros(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection dB = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {



                return dB.Query<ReporteSQL>
                    ("Reportes_OperacionesEstadosReintegros",
                    new
                    {
                        ClientesDespachante = String.Join(",", CuitsDespachantes.ToArray()),
                        ClientesImpoExpo = String.Join(",", CuitsImpoExpo.ToArray())
                    }, commandType: CommandType.StoredProcedure).ToList();

            }
        }

        /// <summary>
        /// Builds one input parameter per filter and runs the ReporteReintegros procedure through
        /// BaseDatosUtils. It returns one string-typed object per row of the first result table.
        /// Paginador, when given, supplies the page number and page size; when null, both are sent
        /// as null.
        /// </summary>
        public static List<ReporteReintegros> SeleccionarReporteReintegros(
                  string NrosDespacho = null,
                  string IdentificadorPropio = null,
                  List<string> Aduanas = null,
                  List<string> ImpoExpo = null,
                  List<string> Despachantes = null,
                  string DocumentoTransporte = null,
                  
                  List<string> Destinaciones = null,
                  string MarcaBulto = null,
                  DateTime? FechaOficializacionDesde = null,
                  DateTime? FechaOficializacionHasta = null,
                  DateTime? FechaReadyDesde = null,
                  DateTime? FechaReadyHasta = null,
                  bool IncluirDJAI = true,
                  Paginador Paginador = null
              )
        {
            // Every filter parameter is added on each call whatever its value, and the parameter
            // names carry no @ prefix.
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter
            { ParameterName = "NrosDespacho", Value = NrosDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "IdentificadorPropio", Value = IdentificadorPropio, Direction = ParameterDirection.Input });
            // A list filter is sent as one comma-joined string, so Aduanas "001", "073" becomes
            // "001,073". A null list stays null rather than becoming an empty string.
            parametros.Add(new SqlParameter
            { ParameterName = "Aduanas", Value = Aduanas == null ? null : String.Join(",", Aduanas.ToArray()), Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "ImpoExpo", Value = ImpoExpo == null ? null : String.Join(",", ImpoExpo.ToArray()), Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "Despachantes", Value = Despachantes == null ? null : String.Join(",", Despachantes.ToArray()), Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "DocumentoTransporte", Value = DocumentoTransporte, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "Destinaciones", Value = Destinaciones == null ? null : String.Join(",", Destinaciones.ToArray()), Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "MarcaBulto", Value = MarcaBulto, Direction = ParameterDirection.Input });
            // The flag is sent as the string "1" or "0", not as a bit.
            parametros.Add(new SqlParameter
            { ParameterName = "IncluirDJAI", Value = IncluirDJAI ? "1" : "0", Direction = ParameterDirection.Input});
            parametros.Add(new SqlParameter
            { ParameterName = "FechaOficializacionDesde", Value = FechaOficializacionDesde, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "FechaOficializacionHasta", Value = FechaOficializacionHasta, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "FechaReadyDesde", Value = FechaReadyDesde, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "FechaReadyHasta", Value = FechaReadyHasta, Direction = ParameterDirection.Input });
            
        // The cast to object lets the conditional combine the page value and null in one
        // expression.
        parametros.Add(new SqlParameter
            { ParameterName = "Pagina", Value = Paginador != null ? (object)Paginador.Pagina : null, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter
            { ParameterName = "TamañoPagina", Value = Paginador != null ? (object)Paginador.TamañoPagina : null, Direction = ParameterDirection.Input });

            // The connection string goes into a static member of BaseDatosUtils before the call.
            // It is therefore shared with any other code in the process that uses the helper.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;

            // The result must expose a first table that holds every column the loop reads.
            // DataRow's string indexer throws ArgumentException for a missing column name.
            var resultado = BaseDatosUtils.EjecutarStoredProcedure("ReporteReintegros", parametros, true);
            List<ReporteReintegros> listareporte = new List<ReporteReintegros>();

            // Only the first table of the result is read, and each of its rows becomes one
            // ReporteReintegros.
            foreach (DataRow item in resultado.Tables[0].Rows)
            {
                ReporteReintegros itemreporte = new ReporteReintegros();
                // ToString on a DBNull value yields an empty string, so null columns arrive as "".
                // Dates and amounts keep whatever text the conversion produces.
                itemreporte.Referencia = item["Referencia"].ToString();
                itemreporte.CuitImpoExpo = item["CuitImpoExpo"].ToString();
                itemreporte.NombreImpoExpo = item["NombreImpoExpo"].ToString();
                itemreporte.EstadoDeclaracion = item["EstadoDeclaracion"].ToString();
                itemreporte.NombreEstado = item["NombreEstado"].ToString();
                itemreporte.EstadoReintegro = item["EstadoReintegro"].ToString();
                itemreporte.Destinacion = item["Destinacion"].ToString();
                itemreporte.Aduana = item["Aduana"].ToString();
                itemreporte.Destino = item["Destino"].ToString();
                itemreporte.Monto = item["Monto"].ToString();
                itemreporte.FechaOficializacion = item["FechaOficializacion"].ToString();
                itemreporte.Autorizado = item["Autorizado"].ToString();
                // The result column DevGenerada fills the DevolucionGenerada property, so renaming
                // either side means updating this line.
                itemreporte.DevolucionGenerada = item["DevGenerada"].ToString();
                itemreporte.Cobrado = item["Cobrado"].ToString();
                itemreporte.Observaciones = item["Observaciones"].ToString();
                itemreporte.Facturas = item["Facturas"].ToString();
                itemreporte.BloqAutoReintegros = item["BloqAutoReintegros"].ToString();
                itemreporte.BloqBeneficios = item["BloqBeneficios"].ToString();
                itemreporte.LiqManBen = item["LiqManBen"].ToString();
                itemreporte.Cierre = item["Cierre"].ToString();
                itemreporte.DigLegajo = item["DigLegajo"].ToString();
                itemreporte.ModFactCierre = item["ModFactCierre"].ToString();
                itemreporte.DecretoFC = item["DecretoFC"].ToString();
                itemreporte.DecretoRR = item["DecretoRR"].ToString();
                itemreporte.Otro = item["Otro"].ToString();
                itemreporte.Res15002 = item["Res15002"].ToString();
                itemreporte.RegProm = item["RegProm"].ToString();
                itemreporte.PresBen = item["PresBen"].ToString();
                itemreporte.DocPres = item["DocPres"].ToString();

                listareporte.Add(itemreporte);
            }




            return listareporte;



        }



    }
}
