// Stands in for a MongoDB server: query filters ($eq with array elements and null = missing, $ne, $in, $nin,
// $gt/$gte/$lt/$lte, $exists, $and, $or, $nor, $not, $elemMatch, $size, $regex, $expr), value order and collation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MongoDB.Bson;

namespace MongoDbStandIn
{
  internal static class Consulta
  {
    private static readonly CompareInfo español = CultureInfo.GetCultureInfo("es-ES").CompareInfo;
    private static readonly Dictionary<string, Regex> regexs = new Dictionary<string, Regex>();

    public static bool Coincide(BsonDocument doc, BsonDocument filtro, bool ci)
    {
      foreach (var e in filtro)
      {
        switch (e.Name)
        {
          case "$and": if (!e.Value.AsBsonArray.All(f => Coincide(doc, f.AsBsonDocument, ci))) return false; break;
          case "$or": if (!e.Value.AsBsonArray.Any(f => Coincide(doc, f.AsBsonDocument, ci))) return false; break;
          case "$nor": if (e.Value.AsBsonArray.Any(f => Coincide(doc, f.AsBsonDocument, ci))) return false; break;
          case "$expr": if (!Agregacion.Verdadero(Agregacion.Evaluar(e.Value, doc, ci))) return false; break;
          case "$comment": break;
          default:
            if (!CoincideCampo(Valores(doc, e.Name), e.Value, ci)) return false;
            break;
        }
      }
      return true;
    }

    private static bool EsOperadores(BsonValue v) =>
      v is BsonDocument d && d.ElementCount > 0 && d.GetElement(0).Name.StartsWith("$");

    private static bool CoincideCampo(List<BsonValue> valores, BsonValue condicion, bool ci) =>
      EsOperadores(condicion)
        ? condicion.AsBsonDocument.All(op => Operador(valores, op.Name, op.Value, condicion.AsBsonDocument, ci))
        : IgualA(valores, condicion, ci);

    /// <summary>Valores de un campo (ruta con puntos) recorriendo arreglos de subdocumentos; vacío si falta.</summary>
    public static List<BsonValue> Valores(BsonValue doc, string ruta)
    {
      var r = new List<BsonValue>();
      Recorrer(doc, ruta.Split('.'), 0, r);
      return r;
    }

    private static void Recorrer(BsonValue actual, string[] partes, int i, List<BsonValue> r)
    {
      if (i == partes.Length)
      {
        r.Add(actual);
      }
      else if (actual is BsonDocument d)
      {
        if (d.TryGetValue(partes[i], out var v)) Recorrer(v, partes, i + 1, r);
      }
      else if (actual is BsonArray a)
      {
        if (int.TryParse(partes[i], out var k))
        {
          if (k >= 0 && k < a.Count) Recorrer(a[k], partes, i + 1, r);
        }
        else
        {
          foreach (var x in a.OfType<BsonDocument>()) Recorrer(x, partes, i, r);
        }
      }
    }

    private static IEnumerable<BsonValue> Expandir(List<BsonValue> valores) =>
      valores.SelectMany(v => v is BsonArray a ? a.Concat(new[] { v }) : new[] { v });

    private static bool IgualA(List<BsonValue> valores, BsonValue objetivo, bool ci)
    {
      if (objetivo is BsonRegularExpression re)
      {
        var regex = Regex(re);
        return Expandir(valores).Any(v => v.IsString && regex.IsMatch(v.AsString));
      }
      if (objetivo.IsBsonNull && valores.Count == 0) return true;
      return Expandir(valores).Any(v => Igual(v, objetivo, ci));
    }

    private static bool Operador(List<BsonValue> valores, string op, BsonValue arg, BsonDocument condicion, bool ci)
    {
      switch (op)
      {
        case "$eq": return IgualA(valores, arg, ci);
        case "$ne": return !IgualA(valores, arg, ci);
        case "$in": return arg.AsBsonArray.Any(x => IgualA(valores, x, ci));
        case "$nin": return !arg.AsBsonArray.Any(x => IgualA(valores, x, ci));
        case "$gt": return Comparar(valores, arg, ci, c => c > 0);
        case "$gte": return Comparar(valores, arg, ci, c => c >= 0);
        case "$lt": return Comparar(valores, arg, ci, c => c < 0);
        case "$lte": return Comparar(valores, arg, ci, c => c <= 0);
        case "$exists": return valores.Count > 0 == arg.ToBoolean();
        case "$size": return valores.Any(v => v is BsonArray a && a.Count == arg.ToInt32());
        case "$options": return true;
        case "$regex":
          var opciones = condicion.GetValue("$options", "").AsString;
          return IgualA(valores, arg is BsonRegularExpression re ? new BsonRegularExpression(re.Pattern, re.Options + opciones) : new BsonRegularExpression(arg.AsString, opciones), ci);
        case "$not":
          return !(arg is BsonRegularExpression ? IgualA(valores, arg, ci) : CoincideCampo(valores, arg, ci));
        case "$elemMatch":
          var cond = arg.AsBsonDocument;
          var soloOperadores = EsOperadores(cond) && !new[] { "$and", "$or", "$nor", "$expr" }.Contains(cond.GetElement(0).Name);
          return valores.OfType<BsonArray>().Any(a => a.Any(x => soloOperadores
            ? CoincideCampo(new List<BsonValue> { x }, cond, ci)
            : x is BsonDocument sub && Coincide(sub, cond, ci)));
        default: throw new ErrorMongo(2, "unknown operator: " + op, "BadValue");
      }
    }

    private static bool Comparar(List<BsonValue> valores, BsonValue arg, bool ci, Func<int, bool> cumple)
    {
      if (arg.IsBsonNull && valores.Count == 0) return cumple(0);
      return Expandir(valores).Any(v => Rango(v) == Rango(arg) && cumple(Comparar(v, arg, ci)));
    }

    public static Regex Regex(BsonRegularExpression re)
    {
      var clave = re.Options + "/" + re.Pattern;
      lock (regexs)
      {
        if (!regexs.TryGetValue(clave, out var regex))
        {
          var opciones = RegexOptions.CultureInvariant;
          if (re.Options.Contains('i')) opciones |= RegexOptions.IgnoreCase;
          if (re.Options.Contains('m')) opciones |= RegexOptions.Multiline;
          if (re.Options.Contains('s')) opciones |= RegexOptions.Singleline;
          if (re.Options.Contains('x')) opciones |= RegexOptions.IgnorePatternWhitespace;
          regexs[clave] = regex = new Regex(re.Pattern, opciones);
        }
        return regex;
      }
    }

    // ---------------------------------------------------------------- orden de valores BSON

    public static int Rango(BsonValue v)
    {
      switch (v.BsonType)
      {
        case BsonType.MinKey: return 1;
        case BsonType.Null:
        case BsonType.Undefined: return 2;
        case BsonType.Int32:
        case BsonType.Int64:
        case BsonType.Double:
        case BsonType.Decimal128: return 3;
        case BsonType.String:
        case BsonType.Symbol: return 4;
        case BsonType.Document: return 5;
        case BsonType.Array: return 6;
        case BsonType.Binary: return 7;
        case BsonType.ObjectId: return 8;
        case BsonType.Boolean: return 9;
        case BsonType.DateTime: return 10;
        case BsonType.Timestamp: return 11;
        case BsonType.RegularExpression: return 12;
        default: return 13;
      }
    }

    public static bool Igual(BsonValue a, BsonValue b, bool ci) => Rango(a) == Rango(b) && Comparar(a, b, ci) == 0;

    public static int Comparar(BsonValue a, BsonValue b, bool ci)
    {
      int ra = Rango(a), rb = Rango(b);
      if (ra != rb) return ra.CompareTo(rb);
      switch (ra)
      {
        case 3:
          if (a.IsDouble || b.IsDouble) return a.ToDouble().CompareTo(b.ToDouble());
          return Decimal(a).CompareTo(Decimal(b));
        case 4:
          return ci ? español.Compare(a.ToString(), b.ToString(), CompareOptions.IgnoreCase) : string.CompareOrdinal(a.ToString(), b.ToString());
        case 5:
          var da = a.AsBsonDocument;
          var db = b.AsBsonDocument;
          for (var i = 0; i < Math.Min(da.ElementCount, db.ElementCount); i++)
          {
            var c = string.CompareOrdinal(da.GetElement(i).Name, db.GetElement(i).Name);
            if (c == 0) c = Comparar(da[i], db[i], ci);
            if (c != 0) return c;
          }
          return da.ElementCount.CompareTo(db.ElementCount);
        case 6:
          var aa = a.AsBsonArray;
          var ab = b.AsBsonArray;
          for (var i = 0; i < Math.Min(aa.Count, ab.Count); i++)
          {
            var c = Comparar(aa[i], ab[i], ci);
            if (c != 0) return c;
          }
          return aa.Count.CompareTo(ab.Count);
        case 9: return a.AsBoolean.CompareTo(b.AsBoolean);
        case 10: return a.AsBsonDateTime.MillisecondsSinceEpoch.CompareTo(b.AsBsonDateTime.MillisecondsSinceEpoch);
        case 1:
        case 2:
        case 13: return 0;
        default: return a.CompareTo(b);
      }
    }

    public static decimal Decimal(BsonValue v) =>
      v.IsDecimal128 ? (decimal)v.AsDecimal128 : v.IsInt64 ? v.AsInt64 : v.IsInt32 ? v.AsInt32 : (decimal)v.ToDouble();
  }
}
