/*
 * Reads and saves HON_EscalaServicios rows through stored procedures, mostly with Dapper over a
 * SqlConnection built from the DespachosContext connection string. The
 * SeleccionarRangoEscalaServicios procedure is read in two ways. Seleccionar_HON_EscalaServicios
 * lets Dapper map the first row, while Seleccionar_HON_EscalaServiciosB runs the procedure through
 * BaseDatosUtils and copies the columns one by one. SeleccionarEscalaServicios lists the rows for
 * a CuitDespachante and CuitImpoExpo, and InsertarActualizar_HON_EscalaServicios sends every field
 * to sp_HON_EscalaServicios_Ins_Upd. Each method opens its own connection, and only the B variant
 * touches the static BaseDatosUtils.ConnectionString.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Dapper;

using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades.Grilla;
using Privenex.Despachos.Modelo;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;

using System.Data.Entity;

namespace Privenex.Despachos.Datos.DA
{

    public static class HonorariosDA
    {
        public static Privenex.Despachos.Modelo.Model.HON_EscalaServicios Seleccionar_HON_EscalaServicios(int Generadorid)
        {
            using (SqlConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                conexion.Open();
                // QueryFirst maps columns to properties by name, ignores any rows after the first,
                // and throws when the procedure returns no row.
                return conexion.QueryFirst<Privenex.Despachos.Modelo.Model.HON_EscalaServicios>("SeleccionarRangoEscalaServicios", new { Generadorid = Generadorid }, commandType: System.Data.CommandType.StoredProcedure);
            }

        }
        public static Privenex.Despachos.Modelo.Model.HON_EscalaServicios Seleccionar_HON_EscalaServiciosB(int Generadorid)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "Generadorid", Value = Generadorid, Direction = ParameterDirection.Input });
            // The static connection string must be assigned before EjecutarStoredProcedure runs.
            // It is shared with other users of BaseDatosUtils, such as GarantiaDA.Seleccionar.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet Ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarRangoEscalaServicios", Parametros, true);
            // The method starts from a new object, so each column skipped below leaves that
            // property at its default value. Only Rows[0] is read, and an empty result throws on
            // that index.
            Privenex.Despachos.Modelo.Model.HON_EscalaServicios HonEscala = new Privenex.Despachos.Modelo.Model.HON_EscalaServicios();



            // The plain null checks are always true because NULL arrives as DBNull, so Convert throws on
            // NULL numeric columns checked only that way. The two range columns are guarded by their
            // empty-string check, and the price, audit, id and date columns by a DBNull check.
            if (Ds.Tables[0].Rows[0]["Generadorid"] != null) { HonEscala.Generadorid = Convert.ToInt32(Ds.Tables[0].Rows[0]["Generadorid"]); }

            if (Ds.Tables[0].Rows[0]["RangInferior"] != null && Ds.Tables[0].Rows[0]["RangInferior"].ToString() != string.Empty) { HonEscala.RangInferior = Convert.ToDecimal(Ds.Tables[0].Rows[0]["RangInferior"]); }

            if (Ds.Tables[0].Rows[0]["RangSuperior"] != null && Ds.Tables[0].Rows[0]["RangSuperior"].ToString() != string.Empty) { HonEscala.RangSuperior = Convert.ToDecimal(Ds.Tables[0].Rows[0]["RangSuperior"]); }

            // Convert.ToString turns DBNull into an empty string, so NULL text columns come back
            // as "" rather than null.
            if (Ds.Tables[0].Rows[0]["CuitDespachante"] != null) { HonEscala.CuitDespachante = Convert.ToString(Ds.Tables[0].Rows[0]["CuitDespachante"]); }

            if (Ds.Tables[0].Rows[0]["Porcentaje"] != null) { HonEscala.Porcentaje = Convert.ToDecimal(Ds.Tables[0].Rows[0]["Porcentaje"]); }

            if (Ds.Tables[0].Rows[0]["PrecioMinimo"] != DBNull.Value ) {HonEscala.PrecioMinimo = Convert.ToDecimal(Ds.Tables[0].Rows[0]["PrecioMinimo"]); }

            if (Ds.Tables[0].Rows[0]["PrecioMaximo"] != DBNull.Value ) {HonEscala.PrecioMaximo = Convert.ToDecimal(Ds.Tables[0].Rows[0]["PrecioMaximo"]); }

            if (Ds.Tables[0].Rows[0]["Creadopor"] != DBNull.Value){HonEscala.Creadopor = Convert.ToInt32(Ds.Tables[0].Rows[0]["Creadopor"]);}

            if (Ds.Tables[0].Rows[0]["Creadoel"] != DBNull.Value){HonEscala.Creadoel = Convert.ToDateTime(Ds.Tables[0].Rows[0]["Creadoel"]);}

            if (Ds.Tables[0].Rows[0]["Modificadopor"] != DBNull.Value) {HonEscala.Modificadopor = Convert.ToInt32(Ds.Tables[0].Rows[0]["Modificadopor"]); }

            if (Ds.Tables[0].Rows[0]["Modificadoel"] != DBNull.Value){ HonEscala.Modificadoel = Convert.ToDateTime(Ds.Tables[0].Rows[0]["Modificadoel"]); }

            if (Ds.Tables[0].Rows[0]["IdServicio"] != DBNull.Value){HonEscala.IdServicio = Convert.ToInt32(Ds.Tables[0].Rows[0]["IdServicio"]); }

            if (Ds.Tables[0].Rows[0]["IdBaseCalculo"] != DBNull.Value){ HonEscala.IdBaseCalculo = Convert.ToInt32(Ds.Tables[0].Rows[0]["IdBaseCalculo"]); }

            if (Ds.Tables[0].Rows[0]["IdModeloOperacion"] != DBNull.Value){HonEscala.IdModeloOperacion = Convert.ToInt32(Ds.Tables[0].Rows[0]["IdModeloOperacion"]); }

            if (Ds.Tables[0].Rows[0]["Observaciones"] != null) {HonEscala.Observaciones = Convert.ToString(Ds.Tables[0].Rows[0]["Observaciones"]);}

            if (Ds.Tables[0].Rows[0]["Fecha_Desde"] != DBNull.Value){HonEscala.Fecha_Desde = Convert.ToDateTime(Ds.Tables[0].Rows[0]["Fecha_Desde"]);}

            if (Ds.Tables[0].Rows[0]["Fecha_Hasta"] != DBNull.Value){HonEscala.Fecha_Hasta = Convert.ToDateTime(Ds.Tables[0].Rows[0]["Fecha_Hasta"]);}

            if (Ds.Tables[0].Rows[0]["Empresa"] != null){HonEscala.Empresa = Convert.ToString(Ds.Tables[0].Rows[0]["Empresa"]);}

            if (Ds.Tables[0].Rows[0]["CuitImpoExpo"] != null) { HonEscala.CuitImpoExpo = Convert.ToString(Ds.Tables[0].Rows[0]["CuitImpoExpo"]); }
            return HonEscala;



        }


        public static List<Privenex.Despachos.Modelo.Model.HON_EscalaServicios> SeleccionarEscalaServicios(string CuitDespachante, string CuitImpoExpo)
        {
            using (SqlConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                conexion.Open();
                // Dapper maps each row by column name. With buffered true, all rows are read into
                // memory before the connection is disposed, and no match gives an empty list.
                return conexion.Query<Privenex.Despachos.Modelo.Model.HON_EscalaServicios>("SeleccionarEscalaServicios", new { CuitDespachante = CuitDespachante, CuitImpoExpo = CuitImpoExpo }, buffered: true, commandType: System.Data.CommandType.StoredProcedure).ToList();
            }
        }

        public static bool InsertarActualizar_HON_EscalaServicios(Privenex.Despachos.Modelo.Model.HON_EscalaServicios honorarios)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                bool resultado = false;
                    // The connection is not opened here, so Dapper opens it for the call and
                    // closes it again. Each property of the anonymous object becomes a parameter
                    // of the same name, e.g. honorarios.Porcentaje is sent as @Porcentaje, so the
                    // names must match the procedure's parameters. Any rows returned are
                    // discarded.
                    conexion.Query("sp_HON_EscalaServicios_Ins_Upd", new
                    {
                        honorarios.Generadorid,
                        honorarios.Creadopor,
                        honorarios.Creadoel,
                        honorarios.Modificadopor,
                        honorarios.Modificadoel,
                        honorarios.CuitDespachante,
                        honorarios.IdServicio,
                        honorarios.IdBaseCalculo,
                        honorarios.RangSuperior,
                        honorarios.RangInferior,
                        honorarios.Porcentaje,
                        honorarios.PrecioMinimo,
                        honorarios.IdModeloOperacion,
                        honorarios.Observaciones,
                        honorarios.PrecioMaximo,
                        honorarios.Fecha_Desde,
                        honorarios.Fecha_Hasta,
                        honorarios.Empresa,
                        honorarios.CuitImpoExpo
                    }, commandType: System.Data.CommandType.StoredProcedure);
                    // This line is reached only when the procedure call does not throw. The method
                    // therefore either returns true or raises the error, and it never returns
                    // false.
                    resultado = true;
                return resultado;
            }
        }





    }
}
