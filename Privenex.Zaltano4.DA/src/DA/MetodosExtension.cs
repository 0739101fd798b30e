using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
  public static class MetodosExtension
  {
    /// <summary>
    /// Divide un IEnumerable en partes.
    /// PartLenght es la cantidad de elemetos que tiene cada parte <br/>
    /// Ejemplo: <br/>
    /// <c>
    /// 1200.SplitInParts(500) <br/>
    /// </c>
    /// Da --> Se divide en <br/>
    /// <c>
    /// 500, 500, 200
    /// </c> <br/>
    /// Otro ej: <br/>
    /// <c>
    /// 1200.SplitInParts(100) <br/>
    /// </c>
    /// Da --> Se divide en <br/>
    /// <c>
    /// 100, 100, 100, 100, 100, 100, 100, 100, 100, 100 , 100 , 100
    /// </c>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="source">IEnumerable de tipo T</param>
    /// <param name="partLength">Cantidad de elementos que contendra cada parte</param>
    /// <returns></returns>
    public static IEnumerable<IEnumerable<T>> SplitInParts<T>(this IEnumerable<T> source, Int32 partLength)
    {
      var list = new List<T>(partLength);
      foreach (var value in source)
      {
        list.Add(value);
        if (list.Count >= partLength)
        {
          // Each chunk is a new list, so chunks yielded earlier are not changed by later
          // iterations. For example, 1200 items with partLength 500 give 500, 500, 200.
          yield return list;
          list = new List<T>(partLength);
        }
      }
      // Keeps the remainder chunk and avoids yielding an empty one. An empty source yields
      // nothing.
      if (list.Any())
      {
        yield return list;
      }
    }




    /// <summary>
    /// Divide un string en partes de como maximo partLength caracteres.<br/>
    /// Ejemplo:<br/>
    /// <c>
    /// "1234 5789".SplitInParts(2)
    /// </c><br/>
    /// 1ra parte: "12"<br/>
    /// 2da parte: "34"<br/>
    /// 3era parte: " 5"<br/>
    /// 4ta parte: "78"<br/>
    /// 5ta parte: "9"<br/>
    /// </summary>
    /// <param name="s"></param>
    /// <param name="partLength"></param>
    /// <returns></returns>
    public static IEnumerable<String> SplitInParts(this String s, Int32 partLength)
    {
      if (s == null)
        throw new ArgumentNullException("s");
      if (partLength <= 0)
        throw new ArgumentException("Part length has to be positive.", "partLength");

      // The last chunk takes whatever is left. For example, length 9 with partLength 2 gives four
      // 2-char parts and one 1-char part.
      for (var i = 0; i < s.Length; i += partLength)
        yield return s.Substring(i, Math.Min(partLength, s.Length - i));
    }





    /// <summary>
    /// Aplica un ToString sobre un Decimal Nulleable (evitando errores de nulos!)
    /// </summary>
    /// <param name="d"></param>
    /// <param name="str"></param>
    /// <returns></returns>
    public static String ToString(this Decimal? d, String str)
    {
      // Null gives an empty string instead of throwing. Otherwise the format string is applied to
      // the value.
      if (d == null)
      {
        return "";
      }
      return d.Value.ToString(str);
    }




    #region Parser

    /// <summary>
    /// Ejecuta un execute async pero revisando antes si alguna variable es de tipo Fecha y esta fuera del rango que se puede mandar a la BD SQL
    /// La ajusta al minimo o al maximo permitido para solucionar ese error.
    /// </summary>
    /// <param name="sqlConnection"></param>
    /// <param name="sql"></param>
    /// <param name="param"></param>
    /// <param name="transaction"></param>
    /// <param name="commandTimeout"></param>
    /// <param name="commandType"></param>
    /// <returns></returns>
    public static Task<Int32> ExecuteAsync(this SqlConnection sqlConnection, String sql, Object param = null, SqlTransaction transaction = null, Int32? commandTimeout = default(Int32?), System.Data.CommandType? commandType = default(System.Data.CommandType?))
    {
      if (param != null)
      {
        // Key/value pairs are wrapped so their dates go through the same clamping as
        // DynamicParameters.
        if (param is IEnumerable<KeyValuePair<String, Object>> values)
          param = new DynamicParameters(values);

        if (param is DynamicParameters parameters)
        {
          foreach (var parameterName in parameters.ParameterNames.ToList())
          {
            var value = parameters.Get<Object>(parameterName);
            if (value is DateTime)
            {
              DateTime valueDateTime = (DateTime)value;

              // SQL datetime only covers a narrower range than DateTime, so DateTime.MinValue and
              // similar values are clamped to that range before sending.
              if (valueDateTime < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
              {
                // Re-adding under the same name replaces the stored value, so the parameter keeps
                // its name.
                parameters.Add(parameterName, (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue);
              }
              else if (valueDateTime > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
              {
                parameters.Add(parameterName, (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue);
              }
            }
          }
        }
        else
        {
          var type = param.GetType();
          var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
          // Only read-write properties are clamped, so anonymous-type parameters (get-only) pass
          // through unchanged. The new value is written back into the caller's own object.
          foreach (var property in properties.Where(p => p.CanRead && p.CanWrite && (p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?))))
          {
            var value = (DateTime?)property.GetValue(param, null);

            if (value != null)
            {
              if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
              {
                property.SetValue(param, (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue, null);
              }
              else if (value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
              {
                property.SetValue(param, (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue, null);
              }
            }
          }
        }
      }
      // The clamped param is what gets sent. A null param goes to Dapper untouched.
      return SqlMapper.ExecuteAsync(sqlConnection, sql, param, transaction, commandTimeout, commandType);
    }


    /// <summary>
    /// Pasar un string al largo que necesites, si el string (str) logra ser igualo o menor al que se desea cortar, lo deja como esta. <br />
    /// Sino se corta hasta el largo requerido
    /// </summary>
    /// <param name="str">String a la que se sacaran caracteres</param>
    /// <param name="length">Largo requerido maximo</param>
    /// <returns></returns>
    public static String Truncate(this String str, Int32 length)
    {
      str = str ?? throw new ArgumentNullException("str");

      // A negative length makes Substring throw.
      if (str.Length <= length)
        return str;
      else
        return str.Substring(0, length);
    }




    /// <summary>
    /// Aplica el Max a un IEnumerable que sea diferente de null. <br />
    /// Nota: Decimal es nulleable!
    /// </summary>
    /// <typeparam name="TSource"></typeparam>
    /// <param name="source"></param>
    /// <param name="keySelector"></param>
    /// <returns></returns>
    public static TSource WithMaxValue<TSource>(this IEnumerable<TSource> source, Func<TSource, decimal?> keySelector)
    {
      var maxValue = decimal.MinValue;
      var element = default(TSource);
      foreach (var value in source)
      {
        var key = keySelector(value);
        // A null key compares false and never wins. Ties keep the first element, because the
        // comparison is strict. A key equal to decimal.MinValue is never picked.
        if (key > maxValue)
        {
          maxValue = key ?? decimal.MinValue;
          element = value;
        }
      }
      // Returns default(TSource) when the source is empty or every key is null.
      return element;
    }
    #endregion
  }
}
