using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using GarneRen.General.Entidades.Enumeraciones;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Model.Soporte;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Linq.Expressions;
using System.Reflection;


namespace Privenex.Despachos.Datos.DA.SoporteDA
{
    public static class SoporteTablasDA
    {
        /// <summary>
        /// Obtiene los registros no transferidos a sistema para una tabla dada
        /// </summary>
        /// <param name="Table">Se requiere de la Clase concreta que implemente ITablaSoporte</param>
        private static void GetCountForCurrentFlags(this ITablaSoporte Table)
        {
            var Query = QueryBuilder.SelectCountNoTransferidos(Table, " OR ");
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                Table.CountPendientes = con.ExecuteScalar<int>(Query.Item1, Query.Item2);
            }
        }

        /// <summary>
        /// Obtiene los registros no transferidos a sistema para de todas las tablas de una interfaz dada
        /// </summary>
        /// <typeparam name="T">El tipo concreto del de clase Soporte para la tabla</typeparam>
        /// <param name="TipoTabla">La clase concreta de Table Parameters</param>
        /// <param name="EnumTablas">Pseudo enum que contiene los nombres de las tablas</param>
        /// <param name="Parametros">Parámetros query, diccionario de campo y valor esperado</param>
        public static List<BaseTablaSoporte> GetCountForEnumTables<T>(IPseudoEnum EnumTablas, T TipoTabla, IDictionary<string, object> Parametros) where T : BaseTablaSoporte, new()
        {
            var SoporteTablas = new List<BaseTablaSoporte>();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                foreach (var Field in EnumTablas.GetType().GetFields())
                {
                    var SoporteTabla = new T();
                    SoporteTabla.Tabla = (string)Field.GetValue(EnumTablas);
                    // The same dictionary instance is shared by every resulting table object.
                    SoporteTabla.FlagDefaultValue = Parametros;
                    var Query = QueryBuilder.SelectCountNoTransferidos(SoporteTabla, " OR ");
                    SoporteTabla.CountPendientes = con.ExecuteScalar<int>(Query.Item1, Query.Item2);
                    SoporteTablas.Add(SoporteTabla);
                }
            }
            return SoporteTablas;
        }

        /// <summary>
        /// Obtiene los registros no transferidos a sistema para de todas las tablas de una intefaz dada
        /// Agrega la funcionalidad de obtener varios Count de tablas con parametros diferentes
        /// </summary>
        /// <typeparam name="T">El tipo concreto del de clase Soporte para la tabla</typeparam>
        /// <param name="Parametros">Parámetros query, diccionario de campo y valor esperado</param>
        /// <param name="Tables">Una lista de strings con el nombre de las tablas a las que se quieren pedir el count</param>
        public static List<BaseTablaSoporte> GetCountForTables<T>(T TipoTabla, IDictionary<string, object> Parametros, params string[] Tables) where T : BaseTablaSoporte, new()
        {
            var SoporteTablas = new List<BaseTablaSoporte>();
            using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Table names are concatenated into the SQL, so each must be a table in the
                // Despachos database.
                foreach (string Table in Tables)
                {
                    var SoporteTabla = new T();
                    SoporteTabla.Tabla = Table;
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
