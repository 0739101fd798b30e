/*
 * Reads and writes the ingresos brutos rows of a despacho through four stored procedures, all
 * called via BaseDatosUtils. Each method assigns the static BaseDatosUtils.ConnectionString from
 * the DespachosContext entry immediately before its own call, so no method relies on another
 * having run first. Every parameter is a plain input keyed by NroDespacho.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using GarneRen.General;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoIngresosBrutosDA
    {
        /// <summary>
        /// Builds one item per row of the first result table. NroDespacho is taken from the
        /// argument rather than from the row. NULL columns become empty strings through
        /// DBNull.ToString(), so an absent Exento arrives as "" and not null.
        /// </summary>
        public static List<Despacho_IngresosBrutos> Seleccionar(string NroDespacho)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet RetVal = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoIngresosBrutos", parametros, true);

            var IngresosBrutos = new List<Despacho_IngresosBrutos>();
            foreach (DataRow rw in RetVal.Tables[0].Rows)
            {
                var item = new Despacho_IngresosBrutos();
                item.Exento = rw["Exento"].ToString();
                item.InscripConvenio = rw["InscripConvenio"].ToString();
                item.NroDespacho = NroDespacho;
                item.NumeroInscrip = rw["NumeroInscrip"].ToString();
                IngresosBrutos.Add(item);
            }

            return IngresosBrutos;
        }
        /// <summary>
        /// Se Elminan todas las lineas de Ingresos Brutos
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void Eliminar(string NroDespacho)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoIngresosBrutos", parametros, true);
        }
        /// <summary>
        /// Se Inserta la Linea pasada por Parametro
        /// </summary>
        /// <param name="IngresosBrutos"></param>
        public static void Insertar(Despacho_IngresosBrutos IngresosBrutos)
        {
            // Sends NroDespacho, NumeroInscrip, InscripConvenio and Exento as inputs; these names
            // must match the parameters that InsertarDespachoIngresosBrutos declares.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = IngresosBrutos.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NumeroInscrip", Value = IngresosBrutos.NumeroInscrip, Direction = ParameterDirection.Input });

            parametros.Add(new SqlParameter { ParameterName = "InscripConvenio", Value = IngresosBrutos.InscripConvenio, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Exento", Value = IngresosBrutos.Exento, Direction = ParameterDirection.Input });


            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("InsertarDespachoIngresosBrutos", parametros, true);
        }

        /// <summary>
        /// Se Actualiza la linea de Ingresos Brutos del Despacho
        /// </summary>
        /// <param name="IngresosBrutos"></param>
        public static void Actualizar(Despacho_IngresosBrutos IngresosBrutos)
        {
            // Takes the same four values as Insertar and no line number, so NroDespacho is the
            // only key the procedure receives for choosing the row.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = IngresosBrutos.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NumeroInscrip", Value = IngresosBrutos.NumeroInscrip, Direction = ParameterDirection.Input });

            parametros.Add(new SqlParameter { ParameterName = "InscripConvenio", Value = IngresosBrutos.InscripConvenio, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Exento", Value = IngresosBrutos.Exento, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoIngresosBrutos", parametros, true);
        }
    }
}
