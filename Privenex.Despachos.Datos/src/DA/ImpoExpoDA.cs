/*
 * Lists importers and exporters by running SeleccionarImpoExpo with no parameters through
 * BaseDatosUtils, then copying the Cuit and Nombre columns of each row of the first result table
 * into ImpoExpo objects.
 */
using Privenex.Despachos.Modelo.Views;
using GarneRen.General;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
    public static class ImpoExpoDA
    {
        public static List<ImpoExpo> Seleccionar()
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarImpoExpo", Parametros, true);
            List<ImpoExpo> ListaRetorno = new List<ImpoExpo>();
            foreach (DataRow t in ds.Tables[0].Rows)
            {
                ImpoExpo Fila = new ImpoExpo();
                // ToString turns a DBNull column into an empty string rather than null.
                Fila.Cuit = t["Cuit"].ToString();
                Fila.Nombre = t["Nombre"].ToString();
                ListaRetorno.Add(Fila);
            }
            return ListaRetorno;
        }
    }
}
