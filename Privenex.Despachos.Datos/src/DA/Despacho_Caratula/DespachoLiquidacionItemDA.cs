/*
 * Stores the detail items of a dispatch liquidation, using only stored procedures run through
 * BaseDatosUtils. Each method first assigns the helper's static ConnectionString from
 * "DespachosContext". Seleccionar maps the first result table into Despacho_LiquidacionItem
 * objects. Eliminar removes all items of a dispatch. Insertar and Actualizar send the same eight
 * input parameters to their own procedures.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoLiquidacionItemDA
    {
        /// <summary>
        /// Returns one item per row of the first table, or an empty list when there are none. Text
        /// columns go through ToString, so a database null becomes an empty string.
        /// </summary>
        public static List<Despacho_LiquidacionItem> Seleccionar(string NroDespacho)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            // Replaces any connection string another caller left in the static property before the
            // procedure runs.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet ds = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoLiquidacionItem", ListaParametros, true);

            List<Despacho_LiquidacionItem> Resultado = new List<Despacho_LiquidacionItem>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Despacho_LiquidacionItem Item = new Despacho_LiquidacionItem();

                // BaseImponible, Coeficiente and MontoConcepto must all be numeric; a null value
                // leaves the default in place.
                if (row["BaseImponible"] != System.DBNull.Value)
                    Item.BaseImponible = float.Parse(row["BaseImponible"].ToString());
                Item.CodigoConcepto = row["CodigoConcepto"].ToString();
                if (row["Coeficiente"] != System.DBNull.Value)
                    Item.Coeficiente = float.Parse(row["Coeficiente"].ToString());
                if (row["MontoConcepto"] != System.DBNull.Value)
                    Item.MontoConcepto = float.Parse(row["MontoConcepto"].ToString());
                Item.MotivoGarantia = row["MotivoGarantia"].ToString();
                // The dispatch number comes from the argument, not from a result column.
                Item.NroDespacho = NroDespacho;
                Item.NroLinea = row["NroLinea"].ToString();
                Item.TipoObligacion = row["TipoObligacion"].ToString();

                Resultado.Add(Item);
            }

            return Resultado;
        }

        /// <summary>
        /// Removes every item of the dispatch with a single procedure call and ignores any data it
        /// returns.
        /// </summary>
        public static void Eliminar(string NroDespacho)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoLiquidacionItem", ListaParametros, true);
        }
        /// <summary>
        /// LiquidacionItem must not be null, because each property is read into a parameter. A
        /// SqlParameter whose Value is null is sent without a value rather than as DBNull, so a
        /// null text field relies on the procedure's default.
        /// </summary>
        public static void Insertar(Despacho_LiquidacionItem LiquidacionItem)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = LiquidacionItem.NroDespacho, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = LiquidacionItem.NroLinea, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "BaseImponible", Value = LiquidacionItem.BaseImponible, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "MotivoGarantia", Value = LiquidacionItem.MotivoGarantia, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "MontoConcepto", Value = LiquidacionItem.MontoConcepto, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "TipoObligacion", Value = LiquidacionItem.TipoObligacion, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "CodigoConcepto", Value = LiquidacionItem.CodigoConcepto, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "Coeficiente", Value = LiquidacionItem.Coeficiente, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("InsertarDespachoLiquidacionItem", ListaParametros, true);
        }
        /// <summary>
        /// Sends the same eight parameters as Insertar, so a field added to the item has to be
        /// added to both lists to stay consistent.
        /// </summary>
        public static void Actualizar(Despacho_LiquidacionItem LiquidacionItem)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = LiquidacionItem.NroDespacho, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = LiquidacionItem.NroLinea, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "BaseImponible", Value = LiquidacionItem.BaseImponible, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "MotivoGarantia", Value = LiquidacionItem.MotivoGarantia, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "MontoConcepto", Value = LiquidacionItem.MontoConcepto, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "TipoObligacion", Value = LiquidacionItem.TipoObligacion, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "CodigoConcepto", Value = LiquidacionItem.CodigoConcepto, Direction = ParameterDirection.Input });
            ListaParametros.Add(new SqlParameter() { ParameterName = "Coeficiente", Value = LiquidacionItem.Coeficiente, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoLiquidacionItem", ListaParametros, true);
        }
    }
}
