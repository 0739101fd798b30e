using System.Collections.Generic;
using System.Data;

namespace Privenex.JaldeMex.GeneralLIb.Dapper
{
    /// <summary>
    /// Consultas Dapper para los DA de esta libreria.
    /// </summary>
    public static class SqlMapperForwarder
    {
        public static IEnumerable<T> Query<T>(this IDbConnection cnn, string sql, object param = null)
        {
            return global::Dapper.SqlMapper.Query<T>(cnn, sql, param);
        }
    }
}
