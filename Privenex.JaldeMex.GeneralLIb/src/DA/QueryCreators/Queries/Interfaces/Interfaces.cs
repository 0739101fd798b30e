using System.Collections.Generic;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces
{
    /// <summary>
    /// Punto de partida de una consulta (QueryBuilder): lleva el comando que se va armando.
    /// </summary>
    public interface IQueryBuilder
    {
        ISqlCommand Query { get; set; }
    }

    /// <summary>
    /// Lo que admite un FROM a continuacion (SELECT, funciones de agregado).
    /// </summary>
    public interface IFromable
    {
        ISqlCommand Query { get; set; }
    }

    /// <summary>
    /// Lo que admite un WHERE a continuacion.
    /// </summary>
    public interface IWhereable : IRunnableQuery
    {
    }

    /// <summary>
    /// Lo que admite un JOIN a continuacion; LastTable es la tabla izquierda por defecto.
    /// </summary>
    public interface IJoinable : IRunnableQuery
    {
        string LastTable { get; set; }
    }

    /// <summary>
    /// Resultado de From: admite WHERE, JOIN, ORDER BY y UNION.
    /// </summary>
    public interface IFromClause : IWhereable, IJoinable
    {
    }

    /// <summary>
    /// Resultado de un JOIN: admite otro JOIN o un WHERE.
    /// </summary>
    public interface IJoinClause : IWhereable, IJoinable
    {
    }

    /// <summary>
    /// UPDATE en armado: SET agrega sus parametros a SqlParameters.
    /// </summary>
    public interface IUQuery : IRunnableQuery
    {
        IList<SqlParameter> SqlParameters { get; set; }
    }

    public interface IUnionable
    {
    }

    public interface IFunction
    {
    }

    /// <summary>
    /// Condicion de un WHERE: columna (Name), valor y comparacion.
    /// </summary>
    public interface IDBParam
    {
        object Value { get; set; }
        string Name { get; set; }
        SqlComparision Comparision { get; set; }
    }
}
