/*
 * Reads and writes the lines of a despacho that each carry a Jurisdiccion, a NroLinea and a
 * PorcDistribucion, through stored procedures called via BaseDatosUtils. Each method assigns
 * BaseDatosUtils.ConnectionString from the DespachosContext entry immediately before its call.
 * Insert and update send both NroDespacho and NroLinea, while select and delete take only
 * NroDespacho.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using GarneRen.General;


namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoIngresosBrutosItemDA
    {
        /// <summary>
        /// Builds one item per row of the first result table. NroDespacho is copied from the
        /// argument, and Jurisdiccion and NroLinea are read as strings, with NULL becoming "".
        /// </summary>
        public static List<Despacho_IngresosBrutosItem> Seleccionar(string NroDespacho)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet RetVal = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoIngresosBrutosItem", parametros, true);

            var IngresosBrutosItem = new List<Despacho_IngresosBrutosItem>();
            foreach (DataRow rw in RetVal.Tables[0].Rows)
            {
                var item = new Despacho_IngresosBrutosItem();
                item.Jurisdiccion = rw["Jurisdiccion"].ToString();
                item.NroDespacho = NroDespacho;
                item.NroLinea = rw["NroLinea"].ToString();
                // PorcDistribucion is parsed with the current culture; a null column leaves the
                // default. In a culture that uses a decimal comma, a value such as "12.5" can
                // parse to a different number or throw.
                if (rw["PorcDistribucion"] != System.DBNull.Value)
                    item.PorcDistribucion = float.Parse(rw["PorcDistribucion"].ToString());
                IngresosBrutosItem.Add(item);
            }

            return IngresosBrutosItem;
        }
        /// <summary>
        /// Se Elminan todas las lineas de Ingresos Brutos
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void Eliminar(string NroDespacho)
        {
            // Only NroDespacho is passed, so this call cannot target a single NroLinea.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoIngresosBrutosItem", parametros, true);
        }
        /// <summary>
        /// Se Inserta la Linea pasada por Parametro
        /// </summary>
        /// <param name="IngresosBrutosItem"></param>
        public static void Insertar(Despacho_IngresosBrutosItem IngresosBrutosItem)
        {
            // PorcDistribucion is passed as a float, so SqlParameter infers its SQL type from the
            // value. For a line read from a NULL column, the value sent is whatever default the
            // model held, because Seleccionar never assigned it.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = IngresosBrutosItem.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NroLinea", Value = IngresosBrutosItem.NroLinea, Direction = ParameterDirection.Input });

            parametros.Add(new SqlParameter { ParameterName = "PorcDistribucion", Value = IngresosBrutosItem.PorcDistribucion, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Jurisdiccion", Value = IngresosBrutosItem.Jurisdiccion, Direction = ParameterDirection.Input });


            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("InsertarDespachoIngresosBrutosItem", parametros, true);
        }

        /// <summary>
        /// Se Actualiza la Linea indicada por NroLinea
        /// </summary>
        /// <param name="IngresosBrutosItem"></param>
        public static void Actualizar(Despacho_IngresosBrutosItem IngresosBrutosItem)
        {
            // Uses the same four parameters as Insertar. A caller changing only PorcDistribucion
            // or Jurisdiccion must still pass the unchanged NroDespacho and NroLinea of that line.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = IngresosBrutosItem.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NroLinea", Value = IngresosBrutosItem.NroLinea, Direction = ParameterDirection.Input });

            parametros.Add(new SqlParameter { ParameterName = "PorcDistribucion", Value = IngresosBrutosItem.PorcDistribucion, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Jurisdiccion", Value = IngresosBrutosItem.Jurisdiccion, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoIngresosBrutosItem", parametros, true);
        }
    }
}
