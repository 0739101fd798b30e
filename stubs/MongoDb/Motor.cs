// Stands in for a MongoDB server: the commands (hello, CRUD, aggregate, collections, indexes, sessions and
// transactions), run on collections kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoDbStandIn
{
  internal sealed class ErrorMongo : Exception
  {
    public ErrorMongo(int codigo, string mensaje, string nombreCodigo = null, string etiqueta = null) : base(mensaje)
    {
      this.Codigo = codigo;
      this.NombreCodigo = nombreCodigo;
      this.Etiqueta = etiqueta;
    }

    public int Codigo { get; }
    public string NombreCodigo { get; }
    public string Etiqueta { get; }
  }

  internal sealed class Coleccion
  {
    public bool Ci;
    public BsonDocument Opciones = new BsonDocument();
    public List<BsonDocument> Docs = new List<BsonDocument>();
    public BsonArray Indices = new BsonArray { new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } } };
  }

  /// <summary>Transacción de una sesión: copia propia de cada colección que toca; los documentos nunca se modifican
  /// en su lugar (se reemplazan), así que al confirmar se aplican solo los que cambiaron respecto de la copia.</summary>
  internal sealed class Transaccion
  {
    public long Numero;
    public readonly Dictionary<string, (List<BsonDocument> Docs, Dictionary<string, BsonDocument> Base)> Vistas =
      new Dictionary<string, (List<BsonDocument>, Dictionary<string, BsonDocument>)>();
  }

  internal sealed class Motor
  {
    private const int TamañoLote = 8 * 1024 * 1024;
    private readonly object cerrojo = new object();
    private readonly Dictionary<string, Coleccion> colecciones = new Dictionary<string, Coleccion>();
    private readonly Dictionary<string, Transaccion> transacciones = new Dictionary<string, Transaccion>();
    private readonly Dictionary<string, long> confirmadas = new Dictionary<string, long>();
    private readonly Dictionary<long, (string Ns, Queue<BsonDocument> Docs)> cursores = new Dictionary<long, (string, Queue<BsonDocument>)>();
    private readonly ObjectId eleccion = ObjectId.GenerateNewId();
    private readonly string replicaSet, yo;
    private long proximoCursor;

    public Motor(string replicaSet, string yo)
    {
      this.replicaSet = replicaSet;
      this.yo = yo;
    }

    public BsonDocument Ejecutar(BsonDocument cmd)
    {
      try
      {
        lock (this.cerrojo) return this.Despachar(cmd);
      }
      catch (ErrorMongo e)
      {
        Console.Error.WriteLine($"{cmd.GetElement(0).Name}: {e.Codigo} {e.Message}");
        var r = new BsonDocument { { "ok", 0.0 }, { "errmsg", e.Message }, { "code", e.Codigo }, { "codeName", e.NombreCodigo ?? "Error" } };
        if (e.Etiqueta != null) r["errorLabels"] = new BsonArray { e.Etiqueta };
        return r;
      }
      catch (Exception e)
      {
        Console.Error.WriteLine($"{cmd.GetElement(0).Name}: {e}");
        return new BsonDocument { { "ok", 0.0 }, { "errmsg", e.Message }, { "code", 1 }, { "codeName", "InternalError" } };
      }
    }

    private BsonDocument Despachar(BsonDocument cmd)
    {
      var nombre = cmd.GetElement(0).Name;
      var db = cmd.GetValue("$db", "admin").AsString;
      var txn = this.TransaccionDe(cmd, nombre);
      switch (nombre)
      {
        case "hello":
        case "isMaster":
        case "ismaster": return this.Hola(nombre == "hello");
        case "ping": return Ok();
        case "buildInfo":
        case "buildinfo": return Ok(new BsonDocument { { "version", "6.0.0" }, { "versionArray", new BsonArray { 6, 0, 0, 0 } } });
        case "endSessions":
          foreach (var s in cmd[0].AsBsonArray) this.transacciones.Remove(ClaveSesion(s.AsBsonDocument));
          return Ok();
        case "commitTransaction":
        case "abortTransaction": return Ok();
        case "listCollections": return this.ListarColecciones(cmd, db);
        case "create": return this.Crear(cmd, db);
        case "createIndexes": return this.CrearIndices(cmd, db);
        case "drop":
          this.colecciones.Remove(db + "." + cmd[0].AsString);
          return Ok();
        case "dropDatabase":
          foreach (var ns in this.colecciones.Keys.Where(k => k.StartsWith(db + ".")).ToList()) this.colecciones.Remove(ns);
          return Ok();
        case "find": return this.Buscar(cmd, db, txn);
        case "aggregate": return this.Agregar(cmd, db, txn);
        case "getMore": return this.SeguirCursor(cmd);
        case "killCursors":
          foreach (var id in cmd["cursors"].AsBsonArray) this.cursores.Remove(id.ToInt64());
          return Ok(new BsonDocument("cursorsKilled", cmd["cursors"]));
        case "insert": return this.Insertar(cmd, db, txn);
        case "update": return this.Actualizar(cmd, db, txn);
        case "delete": return this.Borrar(cmd, db, txn);
        case "findAndModify": return this.BuscarYModificar(cmd, db, txn);
        default: throw new ErrorMongo(59, $"no such command: '{nombre}'", "CommandNotFound");
      }
    }

    private static BsonDocument Ok(BsonDocument r = null)
    {
      r = r ?? new BsonDocument();
      r["ok"] = 1.0;
      return r;
    }

    private BsonDocument Hola(bool hello) => Ok(new BsonDocument
    {
      { "helloOk", true }, { hello ? "isWritablePrimary" : "ismaster", true }, { "secondary", false },
      { "setName", this.replicaSet }, { "setVersion", 1 }, { "hosts", new BsonArray { this.yo } }, { "primary", this.yo },
      { "me", this.yo }, { "electionId", this.eleccion },
      { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
      { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", 1 },
      { "minWireVersion", 0 }, { "maxWireVersion", 17 }, { "readOnly", false },
    });

    // ---------------------------------------------------------------- sesiones y transacciones

    private static string ClaveSesion(BsonDocument lsid) => Convert.ToBase64String(lsid["id"].AsBsonBinaryData.Bytes);

    private Transaccion TransaccionDe(BsonDocument cmd, string nombre)
    {
      if (!cmd.TryGetValue("autocommit", out var autocommit) || autocommit.ToBoolean()) return null;

      var clave = ClaveSesion(cmd["lsid"].AsBsonDocument);
      var numero = cmd["txnNumber"].ToInt64();
      if (cmd.GetValue("startTransaction", false).ToBoolean()) this.transacciones[clave] = new Transaccion { Numero = numero };

      this.transacciones.TryGetValue(clave, out var txn);
      if (txn != null && txn.Numero != numero) txn = null;

      if (nombre == "commitTransaction")
      {
        if (txn != null)
        {
          this.Confirmar(txn);
          this.transacciones.Remove(clave);
          this.confirmadas[clave] = numero;
          return null;
        }
        if (this.confirmadas.TryGetValue(clave, out var n) && n == numero) return null; // reintento de un commit ya hecho
      }
      else if (nombre == "abortTransaction" && txn != null)
      {
        this.transacciones.Remove(clave);
        return null;
      }

      return txn ?? throw new ErrorMongo(251, $"Transaction {numero} has been aborted.", "NoSuchTransaction", "TransientTransactionError");
    }

    private void Confirmar(Transaccion txn)
    {
      foreach (var vista in txn.Vistas)
      {
        var (docs, copia) = vista.Value;
        var cambiados = docs.Where(d => !(copia.TryGetValue(Clave(d), out var b) && ReferenceEquals(b, d))).ToList();
        var actuales = new HashSet<string>(docs.Select(Clave));
        var borrados = new HashSet<string>(copia.Keys.Where(k => !actuales.Contains(k)));
        if (cambiados.Count == 0 && borrados.Count == 0) continue;

        var coleccion = this.Coleccion(vista.Key, true);
        var nuevos = cambiados.ToDictionary(Clave);
        var resultado = new List<BsonDocument>();
        foreach (var d in coleccion.Docs)
        {
          var k = Clave(d);
          if (borrados.Contains(k)) continue;
          if (nuevos.TryGetValue(k, out var nuevo)) nuevos.Remove(k);
          resultado.Add(nuevo ?? d);
        }
        resultado.AddRange(cambiados.Where(d => nuevos.ContainsKey(Clave(d))));
        coleccion.Docs = resultado;
      }
    }

    private static string Clave(BsonDocument d)
    {
      var id = d.GetValue("_id", BsonNull.Value);
      return id.BsonType + ":" + id;
    }

    // ---------------------------------------------------------------- colecciones

    private Coleccion Coleccion(string ns, bool crear)
    {
      if (!this.colecciones.TryGetValue(ns, out var c) && crear) this.colecciones[ns] = c = new Coleccion();
      return c;
    }

    /// <summary>Documentos que ve el comando: los confirmados, o la copia de la transacción de su sesión.</summary>
    private List<BsonDocument> Docs(string ns, Transaccion txn, bool crear)
    {
      var c = this.Coleccion(ns, crear);
      if (txn == null) return c?.Docs ?? new List<BsonDocument>();

      if (!txn.Vistas.TryGetValue(ns, out var vista))
      {
        var docs = new List<BsonDocument>(c?.Docs ?? new List<BsonDocument>());
        vista = (docs, docs.GroupBy(Clave).ToDictionary(g => g.Key, g => g.First()));
        txn.Vistas[ns] = vista;
      }
      return vista.Docs;
    }

    private static bool EsCi(BsonValue collation) =>
      collation is BsonDocument c && c.GetValue("locale", "simple").AsString != "simple" && c.GetValue("strength", 3).ToInt32() <= 2;

    /// <summary>Comparación de textos sin distinguir mayúsculas si la colección o el comando tienen collation de fuerza 1-2.</summary>
    private bool Ci(string ns, BsonDocument cmd) =>
      cmd.TryGetValue("collation", out var collation) ? EsCi(collation) : this.Coleccion(ns, false)?.Ci ?? false;

    private BsonDocument ListarColecciones(BsonDocument cmd, string db)
    {
      var filtro = cmd.GetValue("filter", new BsonDocument()).AsBsonDocument;
      var soloNombre = cmd.GetValue("nameOnly", false).ToBoolean();
      var lista = this.colecciones.Where(c => c.Key.StartsWith(db + "."))
        .Select(c => soloNombre
          ? new BsonDocument { { "name", c.Key.Substring(db.Length + 1) }, { "type", "collection" } }
          : new BsonDocument
            {
              { "name", c.Key.Substring(db.Length + 1) }, { "type", "collection" }, { "options", c.Value.Opciones },
              { "info", new BsonDocument("readOnly", false) }, { "idIndex", c.Value.Indices[0] },
            })
        .Where(d => Consulta.Coincide(d, filtro, false));
      return this.Cursor(db + ".$cmd.listCollections", lista.ToList(), 0, "firstBatch");
    }

    private BsonDocument Crear(BsonDocument cmd, string db)
    {
      var ns = db + "." + cmd[0].AsString;
      if (this.colecciones.ContainsKey(ns)) throw new ErrorMongo(48, "Collection already exists. NS: " + ns, "NamespaceExists");

      var c = this.Coleccion(ns, true);
      if (cmd.TryGetValue("collation", out var collation))
      {
        c.Ci = EsCi(collation);
        c.Opciones["collation"] = collation;
      }
      return Ok();
    }

    private BsonDocument CrearIndices(BsonDocument cmd, string db)
    {
      var ns = db + "." + cmd[0].AsString;
      var creada = !this.colecciones.ContainsKey(ns);
      var c = this.Coleccion(ns, true);
      var antes = c.Indices.Count;
      foreach (var indice in cmd["indexes"].AsBsonArray)
      {
        if (!c.Indices.Any(i => i["name"] == indice["name"])) c.Indices.Add(indice);
      }
      return Ok(new BsonDocument { { "createdCollectionAutomatically", creada }, { "numIndexesBefore", antes }, { "numIndexesAfter", c.Indices.Count } });
    }

    // ---------------------------------------------------------------- lecturas

    private BsonDocument Buscar(BsonDocument cmd, string db, Transaccion txn)
    {
      var ns = db + "." + cmd[0].AsString;
      var ci = this.Ci(ns, cmd);
      var filtro = cmd.GetValue("filter", new BsonDocument()).AsBsonDocument;
      var docs = this.Docs(ns, txn, false).Where(d => Consulta.Coincide(d, filtro, ci));
      if (cmd.TryGetValue("sort", out var orden)) docs = Agregacion.Ordenar(docs, orden.AsBsonDocument, ci);
      if (cmd.TryGetValue("skip", out var salto)) docs = docs.Skip(salto.ToInt32());
      var limite = Math.Abs(cmd.GetValue("limit", 0).ToInt64());
      if (limite > 0) docs = docs.Take((int)limite);
      if (cmd.TryGetValue("projection", out var proyeccion)) docs = docs.Select(d => Agregacion.Proyectar(d, proyeccion.AsBsonDocument, ci));
      return this.Cursor(ns, docs.ToList(), cmd.GetValue("batchSize", 0).ToInt32(), "firstBatch");
    }

    private BsonDocument Agregar(BsonDocument cmd, string db, Transaccion txn)
    {
      var ns = db + "." + cmd[0].AsString;
      var ci = this.Ci(ns, cmd);
      var etapas = cmd["pipeline"].AsBsonArray.Select(e => e.AsBsonDocument).ToList();
      var salida = etapas.Count > 0 && etapas[etapas.Count - 1].GetElement(0).Name == "$out" ? etapas[etapas.Count - 1][0] : null;
      if (salida != null) etapas.RemoveAt(etapas.Count - 1);

      var docs = Agregacion.Ejecutar(this.Docs(ns, txn, false), etapas, ci);
      if (salida != null)
      {
        var destino = this.Coleccion(db + "." + (salida.IsString ? salida.AsString : salida["coll"].AsString), true);
        destino.Docs = docs.Select(d => d.Contains("_id") ? d : ConId(d.DeepClone().AsBsonDocument)).ToList();
        docs = new List<BsonDocument>();
      }
      var batch = cmd.GetValue("cursor", new BsonDocument()).AsBsonDocument.GetValue("batchSize", 0).ToInt32();
      return this.Cursor(ns, docs, batch, "firstBatch");
    }

    private BsonDocument Cursor(string ns, List<BsonDocument> docs, int batchSize, string campo, long id = 0)
    {
      var lote = new BsonArray();
      var bytes = 0;
      var i = 0;
      for (; i < docs.Count && (batchSize <= 0 || i < batchSize) && bytes < TamañoLote; i++)
      {
        lote.Add(docs[i]);
        bytes += docs[i].ToBson().Length;
      }
      if (i < docs.Count)
      {
        if (id == 0) id = ++this.proximoCursor;
        this.cursores[id] = (ns, new Queue<BsonDocument>(docs.Skip(i)));
      }
      else
      {
        id = 0;
      }
      return Ok(new BsonDocument("cursor", new BsonDocument { { campo, lote }, { "id", id }, { "ns", ns } }));
    }

    private BsonDocument SeguirCursor(BsonDocument cmd)
    {
      var id = cmd[0].ToInt64();
      if (!this.cursores.TryGetValue(id, out var cursor)) throw new ErrorMongo(43, $"cursor id {id} not found", "CursorNotFound");
      this.cursores.Remove(id);
      return this.Cursor(cursor.Ns, cursor.Docs.ToList(), cmd.GetValue("batchSize", 0).ToInt32(), "nextBatch", id);
    }

    // ---------------------------------------------------------------- escrituras

    private static BsonDocument ConId(BsonDocument d)
    {
      if (!d.Contains("_id")) d.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
      return d;
    }

    private BsonDocument Insertar(BsonDocument cmd, string db, Transaccion txn)
    {
      var ns = db + "." + cmd[0].AsString;
      var docs = this.Docs(ns, txn, true);
      var claves = new HashSet<string>(docs.Select(Clave));
      var ordenado = cmd.GetValue("ordered", true).ToBoolean();
      var errores = new BsonArray();
      var n = 0;
      var documentos = cmd["documents"].AsBsonArray;
      for (var i = 0; i < documentos.Count; i++)
      {
        var d = ConId(documentos[i].AsBsonDocument);
        if (!claves.Add(Clave(d)))
        {
          errores.Add(new BsonDocument { { "index", i }, { "code", 11000 }, { "errmsg", $"E11000 duplicate key error collection: {ns} index: _id_ dup key: {{ _id: {d["_id"]} }}" } });
          if (ordenado) break;
          continue;
        }
        docs.Add(d);
        n++;
      }
      var r = new BsonDocument("n", n);
      if (errores.Count > 0) r["writeErrors"] = errores;
      return Ok(r);
    }

    private BsonDocument Actualizar(BsonDocument cmd, string db, Transaccion txn)
    {
      var ns = db + "." + cmd[0].AsString;
      var docs = this.Docs(ns, txn, true);
      int n = 0, modificados = 0, indice = 0;
      var insertados = new BsonArray();
      foreach (var sentencia in cmd["updates"].AsBsonArray.Select(u => u.AsBsonDocument))
      {
        var ci = this.Ci(ns, sentencia);
        var filtro = sentencia["q"].AsBsonDocument;
        var multi = sentencia.GetValue("multi", false).ToBoolean();
        var coincidencias = 0;
        for (var k = 0; k < docs.Count; k++)
        {
          if (!Consulta.Coincide(docs[k], filtro, ci)) continue;
          coincidencias++;
          var nuevo = Actualizacion.Aplicar(docs[k], sentencia["u"], false);
          if (!nuevo.Equals(docs[k]))
          {
            docs[k] = nuevo;
            modificados++;
          }
          if (!multi) break;
        }
        if (coincidencias == 0 && sentencia.GetValue("upsert", false).ToBoolean())
        {
          var nuevo = Actualizacion.NuevoPorUpsert(filtro, sentencia["u"]);
          docs.Add(nuevo);
          insertados.Add(new BsonDocument { { "index", indice }, { "_id", nuevo["_id"] } });
          coincidencias = 1;
        }
        n += coincidencias;
        indice++;
      }
      var r = new BsonDocument { { "n", n }, { "nModified", modificados } };
      if (insertados.Count > 0) r["upserted"] = insertados;
      return Ok(r);
    }

    private BsonDocument Borrar(BsonDocument cmd, string db, Transaccion txn)
    {
      var ns = db + "." + cmd[0].AsString;
      var docs = this.Docs(ns, txn, false);
      var n = 0;
      foreach (var sentencia in cmd["deletes"].AsBsonArray.Select(u => u.AsBsonDocument))
      {
        var ci = this.Ci(ns, sentencia);
        var filtro = sentencia["q"].AsBsonDocument;
        var uno = sentencia.GetValue("limit", 0).ToInt32() == 1;
        for (var k = 0; k < docs.Count; k++)
        {
          if (!Consulta.Coincide(docs[k], filtro, ci)) continue;
          docs.RemoveAt(k--);
          n++;
          if (uno) break;
        }
      }
      return Ok(new BsonDocument("n", n));
    }

    private BsonDocument BuscarYModificar(BsonDocument cmd, string db, Transaccion txn)
    {
      var ns = db + "." + cmd[0].AsString;
      var ci = this.Ci(ns, cmd);
      var docs = this.Docs(ns, txn, true);
      var filtro = cmd.GetValue("query", new BsonDocument()).AsBsonDocument;
      var candidatos = docs.Where(d => Consulta.Coincide(d, filtro, ci));
      if (cmd.TryGetValue("sort", out var orden)) candidatos = Agregacion.Ordenar(candidatos, orden.AsBsonDocument, ci);
      var encontrado = candidatos.FirstOrDefault();
      var devolverNuevo = cmd.GetValue("new", false).ToBoolean();

      BsonDocument valor = null;
      var resultado = new BsonDocument { { "n", 0 }, { "updatedExisting", false } };
      if (encontrado != null && cmd.GetValue("remove", false).ToBoolean())
      {
        docs.RemoveAt(docs.IndexOf(encontrado));
        valor = encontrado;
        resultado = new BsonDocument("n", 1);
      }
      else if (encontrado != null && cmd.Contains("update"))
      {
        var nuevo = Actualizacion.Aplicar(encontrado, cmd["update"], false);
        docs[docs.IndexOf(encontrado)] = nuevo;
        valor = devolverNuevo ? nuevo : encontrado;
        resultado = new BsonDocument { { "n", 1 }, { "updatedExisting", true } };
      }
      else if (encontrado == null && cmd.GetValue("upsert", false).ToBoolean())
      {
        var nuevo = Actualizacion.NuevoPorUpsert(filtro, cmd["update"]);
        docs.Add(nuevo);
        valor = devolverNuevo ? nuevo : null;
        resultado = new BsonDocument { { "n", 1 }, { "updatedExisting", false }, { "upserted", nuevo["_id"] } };
      }
      if (valor != null && cmd.TryGetValue("fields", out var campos)) valor = Agregacion.Proyectar(valor, campos.AsBsonDocument, ci);
      return Ok(new BsonDocument { { "lastErrorObject", resultado }, { "value", (BsonValue)valor ?? BsonNull.Value } });
    }
  }
}
