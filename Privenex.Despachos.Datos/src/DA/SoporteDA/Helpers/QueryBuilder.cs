/*
 * Builds SQL text for Dapper callers against tables in the Despachos database. Most methods return
 * fixed strings whose @ parameters the caller supplies. The others assemble WHERE or SET clauses
 * from enum names, pseudo-enum field values or a dictionary of flag columns, and return the query
 * together with a DynamicParameters object. Column and table names are concatenated into the text,
 * so they must match real database columns, while flag values travel as parameters. Each builder
 * joins its clauses with a separator and then cuts the trailing one off by length.
 */
using Privenex.Despachos.Modelo.Enums;
using GarneRen.General.Entidades.Enumeraciones;
using Privenex.Despachos.Modelo.Model.Soporte;
using Dapper;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Privenex.Despachos.Datos.DA.SoporteDA.Helpers
{
    public static class QueryBuilder
    {
        #region Query Pendientes WS
        /// <summary>
        /// With no list, the query checks all six Fin* flags. Otherwise each enum value's name
        /// becomes a column compared to 0: two values A and B give "... AND (A= 0 OR B= 0)".
        /// </summary>
        public static string ParsearQueryPendientesWS(IEnumerable<TipoPendienteWSEnum> PendientesAIncluir = null)
        {
            if (PendientesAIncluir == null)
            {
                return "SELECT * FROM [Despachos].[dbo].[DespachoPendienteAFIP] WHERE CUITLogin = '30000000000' AND (FinConsultaEstados = 0 OR FinConsultaBloqueos = 0 OR FinConsultaCaratula = 0 OR FinConsultaEstadosReintegros = 0 OR FinConsultaItems = 0 OR FinConsultaLiquidaciones = 0)";
            }

            string Q = string.Empty;
            Q = "SELECT * FROM [Despachos].[dbo].[DespachoPendienteAFIP] WHERE CUITLogin = '30000000000' AND (";
            foreach (var item in PendientesAIncluir)
            {
                Q += item.ToString() + "= 0 OR ";
            }
            // Removes the trailing " OR " (4 characters) before the bracket is closed.
            Q = Q.Substring(0, Q.Length - 4);
            Q += ")";
            return Q;
        }
        #endregion

        #region Despachos CuitMoa

        public static string GetAllCuitsMoa()
        {
            return "SELECT * FROM [Despachos].[dbo].[CuitLoginMOA]";
        }

        public static string GetCuitMoa()
        {
            return "SELECT * FROM [Despachos].[dbo].[CuitLoginMOA] WHERE CUIT = @Cuit";
        }

        public static string InsertCuitMoa()
        {
            return "INSERT INTO [Despachos].[dbo].[CuitLoginMOA] (CUIT, Nombre) VALUES(@CUIT, @Nombre)";
        }

        public static string DeleteCuitMoa()
        {
            return "DELETE FROM [Despachos].[dbo].[CuitLoginMOA] WHERE CUIT=@CUIT";
        }

        public static Tuple<string, DynamicParameters> NullifyCuitMoa(string Cuit, IPseudoEnum Fields)
        {
            string query = string.Empty;
            string flags = "SET ";
            var param = new DynamicParameters();
            param.Add("dbNull", null);
            foreach (var item in Fields.GetType().GetFields())
            {
                flags += item.GetValue(Fields) + "=@dbNull, ";
            }

            flags = flags.Substring(0, flags.Length - 2);

            if (string.IsNullOrWhiteSpace(Cuit))
            {
                query = $"UPDATE [Despachos].[dbo].[CuitLoginMOA] {flags}";
            }
            else
            {
                param.Add("Cuit", Cuit);
                query = $"UPDATE [Despachos].[dbo].[CuitLoginMOA] {flags} WHERE CUIT=@Cuit";
            }
            return Tuple.Create(query, param);
        }
        #endregion

        #region Despachos_Liquidacion
        /// <summary>
        /// Follows the same pattern without an opening bracket. A null list tests
        /// TransferidoFinanzas and ErrorTranferirFinanzas, and cutting 3 characters leaves the last
        /// "= 0 " with a trailing space.
        /// </summary>
        public static string SelectDespacho_Liquidacion(IEnumerable<Despacho_LiquidacionFlagsEnum> Flags)
        {
            if (Flags == null)
            {
                return "SELECT * FROM [Despachos].[dbo].[Despacho_Liquidacion] WHERE TransferidoFinanzas = 0 OR ErrorTranferirFinanzas = 0;";
            }

            string Q = string.Empty;
            Q = "SELECT * FROM [Despachos].[dbo].[Despacho_Liquidacion] WHERE ";
            foreach (var item in Flags)
            {
                Q += item.ToString() + "= 0 OR ";
            }
            Q = Q.Substring(0, Q.Length - 3);
            return Q;
        }
        #endregion


        /// <summary>
        /// Selecciona todos los elementos no transferidos por ITablaSoporte
        /// </summary>
        /// <param name="Table">Objeto Clase Tabla parámetros</param>
        /// <param name="UnifierClause">Parámetro cláusula unificadora a utilizar en la query</param>
        /// <returns>Una Tupla Query-Parámetros</returns>
        public static Tuple<string, DynamicParameters> SelectNoTransferidos(ITablaSoporte Table, string UnifierClause = " OR ")
        {
            string selectString = "WHERE ";
            var p = new DynamicParameters();
            // A row counts as not transferred when a flag column is NULL or equals the dictionary
            // value. With one key F and the default separator, the clause is "WHERE F IS NULL OR
            // F=@F".
            foreach (var Parameter in Table.FlagDefaultValue)
            {
                selectString += Parameter.Key + " IS NULL OR " + Parameter.Key + "=@" + Parameter.Key + UnifierClause;
                p.Add("@" + Parameter.Key, Parameter.Value);
            }
            // Cuts 3 characters, which with the default " OR " leaves one trailing space.
            selectString = selectString.Substring(0, selectString.Length - 3);
            return Tuple.Create("SELECT * FROM [Despachos].[dbo].[" + Table.Tabla + "] " + selectString, p);
        }

        /// <summary>
        /// Selecciona todos los elementos no transferidos por ITablaSoporte Query select Count(*)
        /// </summary>
        /// <param name="Table">Objeto Clase Tabla parámetros</param>
        /// <param name="UnifierClause">Parámetro cláusula unificadora a utilizar en la query</param>
        /// <returns>Una Tupla Query-Parámetros</returns>
        public static Tuple<string, DynamicParameters> SelectCountNoTransferidos(ITablaSoporte Table, string UnifierClause = " OR ")
        {
            // Builds the same WHERE clause as SelectNoTransferidos, returning only the row count.
            string selectString = "WHERE ";
            var p = new DynamicParameters();
            foreach (var Parameter in Table.FlagDefaultValue)
            {
                selectString += Parameter.Key + " IS NULL OR " + Parameter.Key + "=@" + Parameter.Key + UnifierClause;
                p.Add("@" + Parameter.Key, Parameter.Value);
            }
            selectString = selectString.Substring(0, selectString.Length - 3);
            return Tuple.Create("SELECT COUNT(*) FROM [Despachos].[dbo].[" + Table.Tabla + "] " + selectString, p);
        }
    }
}
