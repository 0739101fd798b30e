  /*
   * Returns a table's column names by running the SeleccionarColumnas stored procedure with the
   * table name. It then reads the "name" field of each row in the first result table.
   */
  using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using System.Configuration;
using GarneRen.General.BaseDatos;

namespace Privenex.Despachos.Datos.DA
{
    public static class ColumnasDA
    {
        public static List<string> SeleccionarColumnas(string Tabla)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "Tabla", Value = Tabla, Direction = ParameterDirection.Input });
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var Datos = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarColumnas", Parametros);
            List<string> Nombres = new List<string>();
            // A null result set gives an empty list instead of an exception. Otherwise each row
            // adds one name, in the order the procedure returns them.
            if (Datos != null && Datos.Tables[0] != null)
            {
                foreach (DataRow item in Datos.Tables[0].Rows)
                {
                    Nombres.Add(item["name"].ToString());
                }
            }
            return Nombres;
        }        
    }
}
