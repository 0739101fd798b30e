/*
 * Writes the per-line totals of a dispatch liquidation through BaseDatosUtils stored procedures
 * and provides no read method. Each method assigns the helper's static ConnectionString just
 * before its call. Eliminar clears all lines of a dispatch, while Insertar and Actualizar send one
 * line's number and its two totals.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General.BaseDatos.SQL;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoLiquidacionLineaDA
    {
        /// <summary>
        /// Deletes every line total of the dispatch with one procedure call, and nothing is
        /// returned.
        /// </summary>
        public static void Eliminar(string NroDespacho)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoLiquidacionLinea", ListaParametros, true);
        }
        /// <summary>
        /// LiquidacionLinea must not be null, because all four properties are read into parameters.
        /// A null NroLinea is sent with no value rather than as DBNull.
        /// </summary>
        public static void Insertar(Despacho_LiquidacionLinea LiquidacionLinea)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = LiquidacionLinea.NroDespacho, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = LiquidacionLinea.NroLinea, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "TotalGarantizar", Value = LiquidacionLinea.TotalGarantizar, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "TotalPagar", Value = LiquidacionLinea.TotalPagar, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("InsertarDespachoLiquidacionLinea", ListaParametros, true);
        }

        /// <summary>
        /// Uses the same four parameters as Insertar, so both lists must change together when a
        /// field is added.
        /// </summary>
        public static void Actualizar(Despacho_LiquidacionLinea LiquidacionLinea)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = LiquidacionLinea.NroDespacho, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = LiquidacionLinea.NroLinea, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "TotalGarantizar", Value = LiquidacionLinea.TotalGarantizar, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "TotalPagar", Value = LiquidacionLinea.TotalPagar, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoLiquidacionLinea", ListaParametros, true);
        }
    }
}
