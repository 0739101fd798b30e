using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    /// <summary>
    /// Texto SQL, base de datos y parametros de la consulta que se va armando.
    /// </summary>
    public interface ISqlCommand
    {
        string QueryString { get; set; }
        string InitialCatalog { get; set; }
        string ConnectionString { get; set; }
        List<SqlParameter> Parameters { get; set; }
        List<string> Columns { get; set; }
    }

    /// <summary>
    /// Consulta que ya se puede ejecutar.
    /// </summary>
    public interface IRunnableQuery
    {
        ISqlCommand Query { get; set; }
    }

    /// <summary>
    /// SELECT en armado.
    /// </summary>
    public interface ISQuery
    {
        ISqlCommand Query { get; set; }
    }

    public enum Parentheses
    {
        None,
        Open,
        Close,
        Both
    }

    /// <summary>
    /// Operador de comparacion; la descripcion es el operador SQL.
    /// </summary>
    public enum SqlComparision
    {
        [Description("=")] Equal,
        [Description("<>")] NotEqual,
        [Description(">")] Greater,
        [Description(">=")] GreaterOrEqual,
        [Description("<")] Less,
        [Description("<=")] LessOrEqual,
        [Description("LIKE")] Like
    }

    public enum OrderByDirection
    {
        ASC,
        DESC
    }

    public enum JoinKind
    {
        LEFT,
        INNER,
        RIGHT
    }

    public enum UnionKind
    {
        Default,
        ALL
    }
}

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators
{
    public enum FuncKind
    {
        COUNT
    }
}
