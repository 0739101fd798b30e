/*
 * Reads, deletes, inserts and updates package rows for a dispatch by calling SQL Server stored
 * procedures with the "DespachosContext" connection string. Seleccionar, Eliminar and Actualizar
 * go through the GarneRen.General.BaseDatosUtils helper, and each one sets that helper's static
 * ConnectionString right before its call. Insertar does not use the helper; it opens its own
 * connection and calls the procedure through Dapper. Seleccionar turns the first result table into
 * Despacho_Bultos objects.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoBultoDA
    {
        /// <summary>
        /// Builds a single NroDespacho input parameter, runs SeleccionarDespachoBultos, and copies
        /// five columns from each returned row into a new Despacho_Bultos. An empty first table
        /// gives an empty list.
        /// </summary>
        public static List<Despacho_Bultos> Seleccionar(string NroDespacho = null, string NroLinea = null, 
            string UnidadMedida = null, string NroBultos = null, string CodigoEmbalaje = null)
        {

            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            // BaseDatosUtils keeps its connection string in a static member, so it is set again
            // here before every procedure call.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet Tabla = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoBultos", Parametros, true);

            List<Despacho_Bultos> Datos = new List<Despacho_Bultos>();
            // Only the first table of the returned DataSet is read.
            foreach (DataRow Registro in Tabla.Tables[0].Rows)
            {
                Despacho_Bultos Fila = new Despacho_Bultos();
                Fila.UnidadMedida = Registro["UnidadMedida"].ToString();
                // float.Parse uses the current culture to read each number's text form. A NULL
                // column becomes an empty string through ToString, and float.Parse throws
                // FormatException on it.
                Fila.CantidadUnidadMedida = float.Parse(Registro["CantidadUnidadMedida"].ToString());
                Fila.CantidadBultosDeclarados = float.Parse(Registro["CantidadBultosDeclarados"].ToString());
                Fila.NroBultos = Registro["NroBultos"].ToString();
                Fila.CodigoEmbalaje = Registro["CodigoEmbalaje"].ToString();
                Datos.Add(Fila);
            }
            return Datos;
        }

        /// <summary>
        /// Passes only the dispatch number to EliminarDespachoBultos and ignores any result.
        /// </summary>
        public static void Eliminar(string  NroDespacho)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoBultos", Parametros, true);
        }

        public static void Insertar(Despacho_Bultos Bultos)
        {
            // The using block disposes the connection even if the call throws. Dapper opens the
            // closed connection itself for the call.
            using (IDbConnection Conexion = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper takes the parameter names from the anonymous object's property names and
                // runs the call as a stored procedure. The returned rows are thrown away.
                Conexion.Query("InsertarDespachoBultos",
               new
               {
                   NroLinea = Bultos.NroLinea,
                   NroDespacho = Bultos.NroDespacho,
                   UnidadMedida = Bultos.UnidadMedida,
                   CantidadUnidadMedida = Bultos.CantidadUnidadMedida,
                   CantidadBultosDeclarados = Bultos.CantidadBultosDeclarados,
                   NroBultos = Bultos.NroBultos,
                   CodigoEmbalaje = Bultos.CodigoEmbalaje
               },
               commandType: CommandType.StoredProcedure
               );
            }
        }

        /// <summary>
        /// Sends the same seven fields, under the same names, that Insertar passes to
        /// ActualizarDespachoBultos.
        /// </summary>
        public static void Actualizar(Despacho_Bultos Bultos)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NroLinea", Value = Bultos.NroLinea, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = Bultos.NroDespacho, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "UnidadMedida", Value = Bultos.UnidadMedida, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "CantidadUnidadMedida", Value = Bultos.CantidadUnidadMedida, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "CantidadBultosDeclarados", Value = Bultos.CantidadBultosDeclarados, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroBultos", Value = Bultos.NroBultos, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "CodigoEmbalaje", Value = Bultos.CodigoEmbalaje, Direction = ParameterDirection.Input });
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoBultos", Parametros, true);
        }
    }
}
