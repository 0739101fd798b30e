/*
 * Counts pending, not-transferred rows in support tables with Dapper, using COUNT queries from
 * QueryBuilder.SelectCountNoTransferidos. One path fills the count of a single SoporteRensatix
 * object in place; the other builds one object per table name taken from a pseudo-enum.
 */
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using GarneRen.General.Entidades.Enumeraciones;
using Privenex.Despachos.Modelo.Model.Soporte;
using Dapper;
using System.Collections.Generic;
using System.Configuration;

namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public static class SoporteRensatixDA
    {
        /// <summary>
        /// Obtiene los registros no transferidos a sistema para una tabla dada ubicada en Rensatix
        /// </summary>
        /// <param name="Table">Se requiere de la Clase concreta que implemente ITablaSoporte</param>
        public static void ExtGetCountItemsNoTransferidos(this Modelo.Model.Soporte.SoporteRensatix Table)
        {
            // The table's Tabla and FlagDefaultValue must be set beforehand; the result overwrites
            // CountPendientes on the passed object.
            var Query = QueryBuilder.SelectCountNoTransferidos(Table, " OR ");
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                Table.CountPendientes = con.ExecuteScalar<int>(Query.Item1, Query.Item2);
            }
        }


        /// <summary>
        /// One connection serves every query. Each field of the pseudo-enum's runtime type must
        /// hold a table name string, or the cast throws. Every new table object gets the same
        /// Parametros for its flag conditions.
        /// </summary>
        public static List<ITablaSoporte> GetCountForEnumTables<T>(IPseudoEnum EnumTablas, T Tabla,IDictionary<string,object> Parametros) where T : ITablaSoporte,new()
        {
            var SoporteTablas = new List<ITablaSoporte>();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                foreach (var Field in EnumTablas.GetType().GetFields())
                {
                    var SoporteTabla = new T();
                    SoporteTabla.Tabla = (string)Field.GetValue(EnumTablas);
                    SoporteTabla.FlagDefaultValue = Parametros;
                    var Query = QueryBuilder.SelectCountNoTransferidos(SoporteTabla, " OR ");
                    SoporteTabla.CountPendientes = con.ExecuteScalar<int>(Query.Item1, Query.Item2);
                    SoporteTablas.Add(SoporteTabla);
                }
            }
            return SoporteTablas;
        }       

    }
}
