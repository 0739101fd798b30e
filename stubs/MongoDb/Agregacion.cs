// Stands in for a MongoDB server: aggregation ($match, $sort, $project, $addFields/$set, $skip, $limit, $count,
// $group, $replaceRoot/$replaceWith, $unwind), find projections and the expressions they use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MongoDB.Bson;

namespace MongoDbStandIn
{
  internal static class Agregacion
  {
    public static List<BsonDocument> Ejecutar(IEnumerable<BsonDocument> entrada, IEnumerable<BsonDocument> etapas, bool ci)
    {
      var docs = entrada.ToList();
      foreach (var etapa in etapas)
      {
        var arg = etapa[0];
        switch (etapa.GetElement(0).Name)
        {
          case "$match": docs = docs.Where(d => Consulta.Coincide(d, arg.AsBsonDocument, ci)).ToList(); break;
          case "$sort": docs = Ordenar(docs, arg.AsBsonDocument, ci).ToList(); break;
          case "$project": docs = docs.Select(d => Proyectar(d, arg.AsBsonDocument, ci)).ToList(); break;
          case "$addFields":
          case "$set": docs = docs.Select(d => AgregarCampos(d, arg.AsBsonDocument, ci)).ToList(); break;
          case "$skip": docs = docs.Skip((int)arg.ToInt64()).ToList(); break;
          case "$limit": docs = docs.Take((int)arg.ToInt64()).ToList(); break;
          case "$count": docs = docs.Count == 0 ? docs : new List<BsonDocument> { new BsonDocument(arg.AsString, docs.Count) }; break;
          case "$group": docs = Agrupar(docs, arg.AsBsonDocument, ci); break;
          case "$replaceRoot":
          case "$replaceWith":
            var raiz = etapa.GetElement(0).Name == "$replaceRoot" ? arg["newRoot"] : arg;
            docs = docs.Select(d => Evaluar(raiz, d, ci) as BsonDocument
              ?? throw new ErrorMongo(40228, "'newRoot' expression must evaluate to an object", "Location40228")).ToList();
            break;
          case "$unwind": docs = docs.SelectMany(d => Desenrollar(d, arg)).ToList(); break;
          default: throw new ErrorMongo(40324, $"Unrecognized pipeline stage name: '{etapa.GetElement(0).Name}'", "Location40324");
        }
      }
      return docs;
    }

    public static IEnumerable<BsonDocument> Ordenar(IEnumerable<BsonDocument> docs, BsonDocument orden, bool ci)
    {
      var claves = orden.Select(e => (Ruta: e.Name, Sentido: e.Value.ToInt32() < 0 ? -1 : 1)).ToList();
      return docs.OrderBy(d => d, Comparer<BsonDocument>.Create((x, y) =>
      {
        foreach (var (ruta, sentido) in claves)
        {
          var c = Consulta.Comparar(ClaveOrden(x, ruta, sentido), ClaveOrden(y, ruta, sentido), ci);
          if (c != 0) return sentido * c;
        }
        return 0;
      }));
    }

    // Un arreglo ordena por su menor elemento (ascendente) o su mayor (descendente); un campo ausente como null.
    private static BsonValue ClaveOrden(BsonDocument d, string ruta, int sentido)
    {
      var valores = Consulta.Valores(d, ruta).SelectMany(v => v is BsonArray a && a.Count > 0 ? (IEnumerable<BsonValue>)a : new[] { v }).ToList();
      if (valores.Count == 0) return BsonNull.Value;
      return valores.Aggregate((m, v) => Consulta.Comparar(v, m, false) * sentido < 0 ? v : m);
    }

    private static bool EsCero(BsonValue v) => (v.IsBoolean && !v.AsBoolean) || (v.IsNumeric && v.ToDouble() == 0);

    private static bool EsUno(BsonValue v) => (v.IsBoolean && v.AsBoolean) || (v.IsNumeric && v.ToDouble() != 0);

    /// <summary>$project y proyección de find: inclusión (con _id salvo _id:0, campos calculados) o exclusión.</summary>
    public static BsonDocument Proyectar(BsonDocument doc, BsonDocument spec, bool ci)
    {
      var campos = spec.Where(e => e.Name != "_id").ToList();
      var especId = spec.GetValue("_id", true);
      if (campos.Count > 0 ? campos.All(e => EsCero(e.Value)) : EsCero(especId))
      {
        var copia = doc.DeepClone().AsBsonDocument;
        foreach (var e in spec) Actualizacion.QuitarRuta(copia, e.Name);
        return copia;
      }

      var r = new BsonDocument();
      if (EsUno(especId))
      {
        if (doc.Contains("_id")) r["_id"] = doc["_id"];
      }
      else if (!EsCero(especId))
      {
        var id = Evaluar(especId, doc, ci);
        if (id != null) r["_id"] = id;
      }
      foreach (var e in campos)
      {
        var v = EsUno(e.Value) ? Consulta.Valores(doc, e.Name).FirstOrDefault() : Evaluar(e.Value, doc, ci);
        if (v != null) Actualizacion.PonerRuta(r, e.Name, v);
      }
      return r;
    }

    private static BsonDocument AgregarCampos(BsonDocument doc, BsonDocument spec, bool ci)
    {
      var r = doc.DeepClone().AsBsonDocument;
      foreach (var e in spec)
      {
        var v = Evaluar(e.Value, doc, ci);
        if (v != null) Actualizacion.PonerRuta(r, e.Name, v);
      }
      return r;
    }

    private static IEnumerable<BsonDocument> Desenrollar(BsonDocument d, BsonValue arg)
    {
      var ruta = (arg.IsString ? arg.AsString : arg["path"].AsString).Substring(1);
      var conservar = arg is BsonDocument o && o.GetValue("preserveNullAndEmptyArrays", false).ToBoolean();
      var v = Consulta.Valores(d, ruta).FirstOrDefault();
      if (v is BsonArray a && a.Count > 0)
      {
        foreach (var x in a)
        {
          var copia = d.DeepClone().AsBsonDocument;
          Actualizacion.PonerRuta(copia, ruta, x);
          yield return copia;
        }
      }
      else if (v != null && !v.IsBsonNull && !(v is BsonArray)) yield return d;
      else if (conservar) yield return d;
    }

    private static List<BsonDocument> Agrupar(List<BsonDocument> docs, BsonDocument spec, bool ci)
    {
      var grupos = new List<(BsonValue Id, List<BsonDocument> Docs)>();
      var indice = new Dictionary<string, int>();
      foreach (var d in docs)
      {
        var id = Evaluar(spec["_id"], d, ci) ?? BsonNull.Value;
        var clave = Normal(id, ci);
        if (!indice.TryGetValue(clave, out var i))
        {
          indice[clave] = i = grupos.Count;
          grupos.Add((id, new List<BsonDocument>()));
        }
        grupos[i].Docs.Add(d);
      }

      return grupos.Select(g =>
      {
        var r = new BsonDocument("_id", g.Id);
        foreach (var campo in spec.Where(e => e.Name != "_id"))
        {
          var acumulador = campo.Value.AsBsonDocument.GetElement(0);
          r[campo.Name] = Acumular(acumulador.Name, acumulador.Value, g.Docs, ci);
        }
        return r;
      }).ToList();
    }

    private static BsonValue Acumular(string op, BsonValue arg, List<BsonDocument> docs, bool ci)
    {
      var valores = docs.Select(d => Evaluar(arg, d, ci)).ToList();
      var presentes = valores.Where(v => v != null && !v.IsBsonNull).ToList();
      switch (op)
      {
        case "$sum": return presentes.Where(v => v.IsNumeric).Aggregate((BsonValue)0, Sumar);
        case "$avg": return presentes.Any(v => v.IsNumeric) ? presentes.Where(v => v.IsNumeric).Average(v => v.ToDouble()) : (BsonValue)BsonNull.Value;
        case "$count": return docs.Count;
        case "$min": return presentes.Count == 0 ? BsonNull.Value : presentes.Aggregate((m, v) => Consulta.Comparar(v, m, ci) < 0 ? v : m);
        case "$max": return presentes.Count == 0 ? BsonNull.Value : presentes.Aggregate((m, v) => Consulta.Comparar(v, m, ci) > 0 ? v : m);
        case "$first": return valores.FirstOrDefault() ?? BsonNull.Value;
        case "$last": return valores.LastOrDefault() ?? BsonNull.Value;
        case "$push": return new BsonArray(valores.Where(v => v != null));
        case "$addToSet": return new BsonArray(valores.Where(v => v != null).GroupBy(v => Normal(v, ci)).Select(g => g.First()));
        default: throw new ErrorMongo(15952, $"unknown group operator '{op}'", "Location15952");
      }
    }

    /// <summary>Clave de agrupación: iguala números de distinto tipo y, con collation, textos sin mayúsculas.</summary>
    private static string Normal(BsonValue v, bool ci)
    {
      switch (v)
      {
        case BsonString s: return "s:" + (ci ? s.Value.ToUpperInvariant() : s.Value);
        case BsonDocument d: return "{" + string.Join(",", d.Select(e => e.Name + ":" + Normal(e.Value, ci))) + "}";
        case BsonArray a: return "[" + string.Join(",", a.Select(x => Normal(x, ci))) + "]";
        default: return v.IsNumeric ? "n:" + Consulta.Decimal(v).ToString(CultureInfo.InvariantCulture) : v.BsonType + ":" + v;
      }
    }

    public static BsonValue Sumar(BsonValue a, BsonValue b)
    {
      if (a.IsDecimal128 || b.IsDecimal128) return new BsonDecimal128(Consulta.Decimal(a) + Consulta.Decimal(b));
      if (a.IsDouble || b.IsDouble) return a.ToDouble() + b.ToDouble();
      var suma = a.ToInt64() + b.ToInt64();
      return a.IsInt64 || b.IsInt64 || suma > int.MaxValue || suma < int.MinValue ? (BsonValue)suma : (int)suma;
    }

    public static bool Verdadero(BsonValue v) =>
      v != null && !v.IsBsonNull && !v.IsBsonUndefined && !(v.IsBoolean && !v.AsBoolean) && !(v.IsNumeric && v.ToDouble() == 0);

    /// <summary>Evalúa una expresión de agregación; null = campo ausente.</summary>
    public static BsonValue Evaluar(BsonValue e, BsonDocument raiz, bool ci)
    {
      if (e is BsonString s && s.Value.StartsWith("$"))
      {
        if (!s.Value.StartsWith("$$")) return Ruta(raiz, s.Value.Substring(1));
        var partes = s.Value.Substring(2).Split(new[] { '.' }, 2);
        if (partes[0] == "REMOVE") return null;
        if (partes[0] != "ROOT" && partes[0] != "CURRENT") throw new ErrorMongo(17276, "Use of undefined variable: " + partes[0], "Location17276");
        return partes.Length == 1 ? raiz : Ruta(raiz, partes[1]);
      }
      if (e is BsonDocument d)
      {
        if (d.ElementCount == 1 && d.GetElement(0).Name.StartsWith("$")) return Operar(d.GetElement(0).Name, d[0], raiz, ci);
        var r = new BsonDocument();
        foreach (var el in d)
        {
          var v = Evaluar(el.Value, raiz, ci);
          if (v != null) r[el.Name] = v;
        }
        return r;
      }
      if (e is BsonArray a) return new BsonArray(a.Select(x => Evaluar(x, raiz, ci) ?? BsonNull.Value));
      return e;
    }

    // Ruta de campo en una expresión: sobre un arreglo de subdocumentos da el arreglo de sus valores.
    private static BsonValue Ruta(BsonValue actual, string ruta)
    {
      foreach (var parte in ruta.Split('.'))
      {
        if (actual is BsonDocument d) actual = d.GetValue(parte, null);
        else if (actual is BsonArray a) actual = new BsonArray(a.OfType<BsonDocument>().Where(x => x.Contains(parte)).Select(x => x[parte]));
        else return null;
        if (actual == null) return null;
      }
      return actual;
    }

    private static BsonValue Operar(string op, BsonValue arg, BsonDocument raiz, bool ci)
    {
      BsonValue[] Args() => (arg is BsonArray a ? a.Select(x => Evaluar(x, raiz, ci)) : new[] { Evaluar(arg, raiz, ci) }).ToArray();
      bool Nulo(BsonValue v) => v == null || v.IsBsonNull;
      var xs = op == "$literal" || op == "$cond" ? null : Args();
      switch (op)
      {
        case "$literal": return arg;
        case "$concat": return xs.Any(Nulo) ? BsonNull.Value : (BsonValue)string.Concat(xs.Select(x => x.AsString));
        case "$toUpper": return Nulo(xs[0]) ? "" : xs[0].ToString().ToUpperInvariant();
        case "$toLower": return Nulo(xs[0]) ? "" : xs[0].ToString().ToLowerInvariant();
        case "$substrCP":
          var texto = Nulo(xs[0]) ? "" : xs[0].ToString();
          var desde = Math.Min(Math.Max(xs[1].ToInt32(), 0), texto.Length);
          return texto.Substring(desde, Math.Min(Math.Max(xs[2].ToInt32(), 0), texto.Length - desde));
        case "$indexOfCP":
          if (Nulo(xs[0])) return BsonNull.Value;
          var cadena = xs[0].AsString;
          var inicio = xs.Length > 2 ? xs[2].ToInt32() : 0;
          var fin = xs.Length > 3 ? Math.Min(xs[3].ToInt32(), cadena.Length) : cadena.Length;
          return inicio > fin ? -1 : cadena.Substring(0, fin).IndexOf(xs[1].AsString, inicio, StringComparison.Ordinal);
        case "$eq": return Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci) == 0;
        case "$ne": return Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci) != 0;
        case "$gt": return Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci) > 0;
        case "$gte": return Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci) >= 0;
        case "$lt": return Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci) < 0;
        case "$lte": return Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci) <= 0;
        case "$cmp": return Math.Sign(Consulta.Comparar(xs[0] ?? BsonNull.Value, xs[1] ?? BsonNull.Value, ci));
        case "$and": return xs.All(Verdadero);
        case "$or": return xs.Any(Verdadero);
        case "$not": return !Verdadero(xs[0]);
        case "$ifNull": return xs.FirstOrDefault(x => !Nulo(x)) ?? BsonNull.Value;
        case "$cond":
          var (si, entonces, sino) = arg is BsonArray c ? (c[0], c[1], c[2]) : (arg["if"], arg["then"], arg["else"]);
          return Evaluar(Verdadero(Evaluar(si, raiz, ci)) ? entonces : sino, raiz, ci);
        case "$size": return xs[0].AsBsonArray.Count;
        case "$add": return xs.Aggregate((BsonValue)0, (t, x) => Nulo(x) ? t : Sumar(t, x));
        case "$sum": return xs.SelectMany(x => x is BsonArray a ? a : new BsonArray { x ?? BsonNull.Value }).Where(x => x.IsNumeric).Aggregate((BsonValue)0, Sumar);
        default: throw new ErrorMongo(168, $"Unrecognized expression '{op}'", "InvalidPipelineOperator");
      }
    }
  }
}
