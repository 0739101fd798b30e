// Stands in for a MongoDB server: update documents ($set, $unset, $inc, $setOnInsert or a whole replacement) and
// the document an upsert inserts. The stored document is never changed in place: a changed copy replaces it.
using System.Linq;
using MongoDB.Bson;

namespace MongoDbStandIn
{
  internal static class Actualizacion
  {
    public static BsonDocument Aplicar(BsonDocument doc, BsonValue actualizacion, bool insertando)
    {
      var u = actualizacion.AsBsonDocument;
      if (u.ElementCount == 0 || !u.GetElement(0).Name.StartsWith("$"))
      {
        var reemplazo = u.DeepClone().AsBsonDocument;
        reemplazo.Remove("_id");
        if (doc.Contains("_id")) reemplazo.InsertAt(0, new BsonElement("_id", doc["_id"]));
        else if (u.Contains("_id")) reemplazo.InsertAt(0, new BsonElement("_id", u["_id"]));
        return reemplazo;
      }

      var r = doc.DeepClone().AsBsonDocument;
      foreach (var op in u)
      {
        foreach (var campo in op.Value.AsBsonDocument)
        {
          switch (op.Name)
          {
            case "$set": PonerRuta(r, campo.Name, campo.Value); break;
            case "$setOnInsert": if (insertando) PonerRuta(r, campo.Name, campo.Value); break;
            case "$unset": QuitarRuta(r, campo.Name); break;
            case "$inc":
              var actual = Consulta.Valores(r, campo.Name).FirstOrDefault();
              PonerRuta(r, campo.Name, actual == null ? campo.Value : Agregacion.Sumar(actual, campo.Value));
              break;
            default: throw new ErrorMongo(9, $"Unknown modifier: {op.Name}", "FailedToParse");
          }
        }
      }
      return r;
    }

    /// <summary>Documento nuevo de un upsert: las igualdades del filtro más la actualización; _id nuevo si falta.</summary>
    public static BsonDocument NuevoPorUpsert(BsonDocument filtro, BsonValue actualizacion)
    {
      var baseDoc = new BsonDocument();
      TomarIgualdades(filtro, baseDoc);
      var u = actualizacion.AsBsonDocument;
      var nuevo = u.ElementCount > 0 && u.GetElement(0).Name.StartsWith("$")
        ? Aplicar(baseDoc, u, true)
        : Aplicar(baseDoc.Contains("_id") ? new BsonDocument("_id", baseDoc["_id"]) : new BsonDocument(), u, true);
      if (!nuevo.Contains("_id")) nuevo.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
      return nuevo;
    }

    private static void TomarIgualdades(BsonDocument filtro, BsonDocument destino)
    {
      foreach (var e in filtro)
      {
        if (e.Name == "$and") foreach (var f in e.Value.AsBsonArray) TomarIgualdades(f.AsBsonDocument, destino);
        if (e.Name.StartsWith("$") || e.Value.IsBsonRegularExpression) continue;
        if (e.Value is BsonDocument d && d.ElementCount > 0 && d.GetElement(0).Name.StartsWith("$"))
        {
          if (d.GetElement(0).Name == "$eq") PonerRuta(destino, e.Name, d[0]);
        }
        else
        {
          PonerRuta(destino, e.Name, e.Value);
        }
      }
    }

    public static void PonerRuta(BsonDocument doc, string ruta, BsonValue valor)
    {
      var partes = ruta.Split('.');
      BsonValue actual = doc;
      for (var i = 0; i < partes.Length; i++)
      {
        var ultimo = i == partes.Length - 1;
        if (actual is BsonArray a && int.TryParse(partes[i], out var k))
        {
          while (a.Count <= k) a.Add(BsonNull.Value);
          if (ultimo) a[k] = valor;
          else if (!(a[k] is BsonDocument) && !(a[k] is BsonArray)) a[k] = new BsonDocument();
          actual = a[k];
        }
        else
        {
          var d = actual.AsBsonDocument;
          if (ultimo) d[partes[i]] = valor;
          else if (!d.TryGetValue(partes[i], out var sub) || !(sub is BsonDocument || sub is BsonArray)) d[partes[i]] = new BsonDocument();
          actual = d[partes[i]];
        }
      }
    }

    public static void QuitarRuta(BsonDocument doc, string ruta)
    {
      var i = ruta.LastIndexOf('.');
      var padre = i < 0 ? doc : Consulta.Valores(doc, ruta.Substring(0, i)).FirstOrDefault() as BsonDocument;
      padre?.Remove(ruta.Substring(i + 1));
    }
  }
}
