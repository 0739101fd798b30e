/*
 * Reads and writes DepositosAfectaciones rows in the DespachosContext database in three ways. A
 * paged stored procedure returns a DataSet that is copied by hand into list view objects. Entity
 * Framework handles the existence check, inserts, updates and the pending-work queries, and Dapper
 * runs the filtered and grouped SELECTs. Each method opens and disposes its own context or
 * connection, so the only state kept between calls is the static BaseDatosUtils.ConnectionString
 * that Seleccionar sets. Seleccionar also writes the total record count back into the Paginador it
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using GarneRen.General;
using Dapper;
using System.Data.SqlClient;
using GarneRen.General.Entidades.Grilla;
using System.Data.Entity;

namespace Privenex.Despachos.Datos.DA
{
    public static class DepositosAfectacionesDA
    {
        /// <summary>
        /// Paginador must not be null, because its Pagina and TamañoPagina are read
        /// unconditionally; the two filter lists may be null or empty.
        /// </summary>
        public static List<DepositosAfectacionesViewLista> Seleccionar(List<string> ImpoExpo = null, List<string> Despachantes = null, Paginador Paginador = null)
        {
            ImpoExpo = Utils.RevisarLista(ImpoExpo);
            Despachantes = Utils.RevisarLista(Despachantes);
            List<SqlParameter> parametros = new List<SqlParameter>();
            // An empty filter list adds no parameter at all, so the stored procedure runs without
            // that argument; a list such as ["A","B"] is sent as the single string "A,B".
            if ((Despachantes != null) && (Despachantes.Count > 0))
            {
                parametros.Add(new SqlParameter() { ParameterName = "Despachantes", Value = String.Join(",", Despachantes), Direction = System.Data.ParameterDirection.Input });
            }
            if ((ImpoExpo != null) && (ImpoExpo.Count > 0))
            {
                parametros.Add(new SqlParameter() { ParameterName = "ImpoExpo", Value = String.Join(",", ImpoExpo), Direction = System.Data.ParameterDirection.Input });
            }
            parametros.Add(new SqlParameter() { ParameterName = "Pagina", Value = Paginador.Pagina, Direction = System.Data.ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "TamañoPagina", Value = Paginador.TamañoPagina, Direction = System.Data.ParameterDirection.Input });
            // The connection string is kept in a static field of BaseDatosUtils, so it is set here
            // on every call before the stored procedure runs.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var data = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDepositosAfectaciones", parametros, true);
            List<DepositosAfectacionesViewLista> res = new List<DepositosAfectacionesViewLista>();
            // Only the first result table is read, and each row becomes one
            // DepositosAfectacionesViewLista built field by field.
            foreach (DataRow row in data.Tables[0].Rows)
            {
                DepositosAfectacionesViewLista deposito = new DepositosAfectacionesViewLista();
                // A NULL or unparsable date throws inside Parse and the exception is swallowed,
                // leaving the property at its default value; MontoPagoAfectado, NumeroBoleta and
                // the other dates below follow the same pattern.
                try
                {
                    deposito.FechaOficializacion = DateTime.Parse(row["FechaOficializacion"].ToString());
                }
                catch (Exception)
                {
                    
                }                
                if (row["NroReferenciaInterna"] != null)
                {
                    deposito.NroReferenciaInterna = row["NroReferenciaInterna"].ToString();
                }
                if (row["IdentificadorPropio"] != null)
                {
                    deposito.IdentificadorPropio = row["IdentificadorPropio"].ToString();
                }
                if (row["AduanaBoleta"] != null)
                {
                    deposito.AduanaBoleta = row["AduanaBoleta"].ToString();
                }
                if (row["AnioBoleta"] != null)
                {
                    deposito.AnioBoleta = row["AnioBoleta"].ToString();
                }
                if (row["CuitDespachante"] != null)
                {
                    deposito.CuitDespachante = row["CuitDespachante"].ToString();
                }
                if (row["CuitImportadorExportador"] != null)
                {
                    deposito.CuitImportadorExportador = row["CuitImportadorExportador"].ToString();
                }
                if (row["FechaAcreditacion"] != null)
                {
                    try
                    {
                        deposito.FechaAcreditacion = DateTime.Parse(row["FechaAcreditacion"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }
                if (row["FechaAfectacion"] != null)
                {
                    try
                    {
                        deposito.FechaAfectacion = DateTime.Parse(row["FechaAfectacion"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }                
                if (row["FechaConsulta"] != null)
                {
                    try
                    {
                        deposito.FechaConsulta = DateTime.Parse(row["FechaConsulta"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }
                if (row["FechaOficializacion"] != null)
                {
                    try
                    {
                        deposito.FechaOficializacion = DateTime.Parse(row["FechaOficializacion"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }
                if (row["DescripcionImportadorExportador"] != null)
                {
                    deposito.DescripcionImportadorExportador = row["DescripcionImportadorExportador"].ToString();
                }
                if (row["FechaProcesado"] != null)
                {
                    try
                    {
                        deposito.FechaProcesado = DateTime.Parse(row["FechaProcesado"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }
                if (row["lman"] != null)
                {
                    deposito.lman = row["lman"].ToString();
                }
                if (row["MedioPagoAfectacion"] != null)
                {
                    deposito.MedioPagoAfectacion = row["MedioPagoAfectacion"].ToString();
                }
                try
                {
                    deposito.MontoPagoAfectado = decimal.Parse(row["MontoPagoAfectado"].ToString());
                }
                catch (Exception)
                {

                }
                try
                {
                    deposito.NumeroBoleta = row["NumeroBoleta"].ToString();
                }
                catch (Exception)
                {

                }
                if (row["SaldoBoleta"] != DBNull.Value)
                {
                    // Unlike the other numeric fields this parse is not wrapped, so a
                    // non-numeric SaldoBoleta throws and aborts the whole listing; NULL is skipped.
                    deposito.SaldoBoleta = decimal.Parse(row["SaldoBoleta"].ToString());
                }
                // Every row carries CantidadRegistros, and each value that parses overwrites the
                // paginator's count, so the last such row decides it; with an empty result the
                // count is left as it was.
                try
                {
                    Paginador.CantidadRegistros= Int32.Parse(row["CantidadRegistros"].ToString());
                }
                catch (Exception)
                {

                }
                
                res.Add(deposito);
            }
            return res;
        }

        /// <summary>
        /// Returns true when at least one row matches all four values exactly; Any is translated by
        /// Entity Framework and evaluated in the database.
        /// </summary>
        public static bool Existe(string NumeroBoleta, string MedioPagoAfectacion, string CuitDespachante, string CuitImpoExpo)
        {
            using (DespachosContext context = new DespachosContext())
            {
                return context.DepositosAfectaciones.Any(D => D.NumeroBoleta == NumeroBoleta && D.MedioPagoAfectacion == MedioPagoAfectacion && D.CuitDespachante == CuitDespachante && D.CuitImportadorExportador == CuitImpoExpo);
            }
               
        }

        /// <summary>
        /// Adds the given entity and saves it at once in a fresh context, so one call writes one
        /// row.
        /// </summary>
        public static void Insertar(DepositosAfectaciones DepositosAfectaciones)
        {
            using (DespachosContext context = new DespachosContext())
            {
                context.DepositosAfectaciones.Add(DepositosAfectaciones);
                context.SaveChanges();
            }
                
        }

        /// <summary>
        /// Rows whose Ingreso, Egreso and Saldo are all null are the ones still waiting for a
        /// balance; ToList runs inside the using block so the rows are loaded before the context is
        /// disposed.
        /// </summary>
        public static List<DepositosAfectaciones> ObtenerPendientesActualizacionSaldo()
        {
            using (DespachosContext context = new DespachosContext())
            {
                return context.DepositosAfectaciones.Where(D => D.Ingreso==null && D.Egreso==null && D.Saldo==null).ToList();
            }            
        }
        /// <summary>
        /// Returns at most 1000 rows that have no TransferidoDespacho on each call; with no
        /// ordering, the database decides which 1000 come back.
        /// </summary>
        public static List<DepositosAfectaciones> ObtenerPendientesActualizacionCaratula()
        {
            using (DespachosContext context = new DespachosContext())
            {
                return context.DepositosAfectaciones.Where(D => D.TransferidoDespacho == null).Take(1000).ToList();
            }
        }

        /// <summary>
        /// Dapper expands each list into a set of IN parameters, so a row must match one of the
        /// despachante CUITs and also one of the importer or exporter CUITs.
        /// </summary>
        public static List<DepositosAfectaciones> ObtenerDepositos(List<string> CuitsDespachantes,List<string> CuitsImpoExpo)
        {
            using (IDbConnection connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return connection.Query<DepositosAfectaciones>("Select * from DepositosAfectaciones where CuitDespachante in @CuitsDespachantes and CuitImportadorExportador in @CuitsImpoExpo",new {CuitsDespachantes,CuitsImpoExpo}).ToList();
            }
        }
        /// <summary>
        /// Groups the same filtered rows by NumeroBoleta and sums MontoPagoAfectado as Saldo,
        /// largest first; for example, affected amounts of 100 and 50 on one boleta give a Saldo of
        /// 150.
        /// </summary>
        public static List<BoletaView> ObtenerBoletas(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (IDbConnection connection = new SqlConnection(ConnectionString.Despachos()))
            {
                return connection.Query<BoletaView>("Select NumeroBoleta,sum(MontoPagoAfectado) as Saldo from DepositosAfectaciones where CuitDespachante in @CuitsDespachantes and CuitImportadorExportador in @CuitsImpoExpo group by NumeroBoleta order by Saldo desc", new { CuitsDespachantes, CuitsImpoExpo }).ToList();
            }
        }
        /// <summary>
        /// Calls the stored procedure with the parameter Boleta, then sorts the returned rows by
        /// FechaAfectacion in memory.
        /// </summary>
        public static List<DepositosAfectaciones> ObtenerBoleta(string NumeroBoleta)
        {
            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return connection.Query<DepositosAfectaciones>("SeleccionarDepositosAfectacionesPorBoleta", new {Boleta= NumeroBoleta }, null, true, null, System.Data.CommandType.StoredProcedure).OrderBy(z => z.FechaAfectacion).ToList();
            }
        }
        /// <summary>
        /// Attaches the detached entity and marks it Modified, so SaveChanges issues an UPDATE of
        /// its mapped columns matched by its key; attaching alone would leave it Unchanged and save
        /// nothing.
        /// </summary>
        public static void Modificar(DepositosAfectaciones DepositosAfectaciones)
        {
            using (DespachosContext context = new DespachosContext())
            {
                context.DepositosAfectaciones.Attach(DepositosAfectaciones);
                context.Entry(DepositosAfectaciones).State = EntityState.Modified;
                context.SaveChanges();
            }

        }
    }
}
