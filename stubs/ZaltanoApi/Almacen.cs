// Stands in for the Zaltano "mongo" Web API server: the routes whose server logic is nowhere in the project and that only
// keep the client's documents (catálogos, tipos de operación, presupuestos, configuración de empresa, reglas de
// validación, ...). They are kept the way 012 keeps its own: per-client collections "<Tipo>-<NroClientePrivenex>" (or the
// shared "<Tipo>") created through MongoServiceDatabase, and 012's model class (class map, ObjectId ids, Decimal128) when
// one has that name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using Privenex.ZaltanoMongo.DA;

namespace ZaltanoApiStandIn
{
    public sealed class Almacen
    {
        static readonly MethodInfo getCollection = typeof(MongoServiceDatabase).GetMethod(nameof(MongoServiceDatabase.GetCollection));
        readonly MongoServiceDatabase db;

        public Almacen(MongoServiceDatabase db) { this.db = db; }

        public bool Viable(Llamada ll, Pedido p) => ll.Tipo != "*" || !string.IsNullOrEmpty(p.Accion);

        public async Task<object> Ejecutar(Llamada ll, Pedido p)
        {
            string nombreTipo = ll.Tipo == "*" ? p.Accion : ll.Tipo;
            var modelo = Modelos.Buscar(nombreTipo);
            string nombre = ll.Global ? nombreTipo : nombreTipo + "-" + p.NroClientePrivenex;
            if (modelo != null) await (Task)getCollection.MakeGenericMethod(modelo).Invoke(db, new object[] { nombre });
            var coleccion = await db.GetCollection<BsonDocument>(nombre);
            var ct = p.Cancelacion;

            switch (ll.Metodo)
            {
                case "lista":
                    return (await coleccion.Find(Filtro(ll.Argumentos, p.Valor, modelo, true)).ToListAsync(ct)).Select(d => ADto(d, modelo)).ToList();
                case "uno":
                    var uno = await coleccion.Find(Filtro(ll.Argumentos, p.Valor, modelo, false)).FirstOrDefaultAsync(ct);
                    return uno == null ? null : ADto(uno, modelo);
                case "borrar":
                    var filtro = Filtro(ll.Argumentos, p.Valor, modelo, false);
                    foreach (var uso in ll.Extras.Where(e => e.Key == "sinUso"))
                    {
                        // sinUso=Tipo.campo: no se borra mientras otro documento del cliente lo nombre.
                        var partes = uso.Value.Split('.');
                        var usados = await db.GetCollection<BsonDocument>(partes[0] + "-" + p.NroClientePrivenex);
                        var valor = p.Valor(ll.Argumentos[0].Value ?? ll.Argumentos[0].Key);
                        if (await usados.Find(new BsonDocument(partes[1], BsonValue.Create((string)valor))).AnyAsync(ct)) return false;
                    }
                    await coleccion.DeleteManyAsync(filtro, ct);
                    return true;
                case "reemplazar":
                    var lista = (p.Valor(ll.Origen) as JArray ?? new JArray()).OfType<JObject>().Select(o => ABson(Sellar(o, p), modelo)).ToList();
                    await coleccion.DeleteManyAsync(Filtro(ll.Argumentos, p.Valor, modelo, false), ct);
                    if (lista.Count > 0) await coleccion.InsertManyAsync(lista, cancellationToken: ct);
                    return null;
                case "guardar":
                case "fusionar":
                    var fuente = (ll.Origen == null ? p.Cuerpo : p.Valor(ll.Origen)) as JObject
                                 ?? throw new ArgumentException("Falta el documento " + (ll.Origen ?? nombreTipo));
                    fuente = Sellar((JObject)fuente.DeepClone(), p);
                    foreach (var e in ll.Extras)
                    {
                        fuente[e.Key] = p.Valor(e.Value);
                        if (!e.Value.StartsWith("$")) fuente.Remove(e.Value); // renombrado: el campo del pedido no se guarda dos veces
                    }
                    Func<string, JToken> delDocumento = c => fuente.GetValue(c, StringComparison.OrdinalIgnoreCase);
                    var claves = ll.Argumentos.Select(a => new KeyValuePair<string, string>(a.Key, null)).ToList();
                    BsonDocument doc;
                    if (ll.Metodo == "guardar")
                    {
                        doc = ABson(fuente, modelo);
                    }
                    else
                    {
                        doc = await coleccion.Find(Filtro(claves, delDocumento, modelo, false)).FirstOrDefaultAsync(ct) ?? new BsonDocument();
                        foreach (var prop in fuente.Properties().Where(x => x.Value.Type != JTokenType.Null))
                        {
                            var (elemento, valor) = Elemento(modelo, prop.Name, prop.Value);
                            doc[elemento] = valor;
                        }
                    }
                    if (!doc.Contains("_id") || doc["_id"].IsBsonNull)
                    {
                        doc.Remove("_id");
                        var existente = claves.Count == 0 ? null : await coleccion.Find(Filtro(claves, delDocumento, modelo, false)).FirstOrDefaultAsync(ct);
                        if (existente != null) doc["_id"] = existente["_id"];
                    }
                    if (doc.Contains("_id")) await coleccion.ReplaceOneAsync(new BsonDocument("_id", doc["_id"]), doc, new ReplaceOptions { IsUpsert = true }, ct);
                    else await coleccion.InsertOneAsync(doc, cancellationToken: ct);
                    return ADto(doc, modelo);
                default:
                    throw new InvalidOperationException("Operación de almacén desconocida: " + ll.Metodo);
            }
        }

        // Como en 012, cada documento del cliente lleva su NroClientePrivenex.
        static JObject Sellar(JObject o, Pedido p)
        {
            if (p.Autenticado) o["NroClientePrivenex"] = p.NroClientePrivenex;
            return o;
        }

        BsonDocument Filtro(IEnumerable<KeyValuePair<string, string>> claves, Func<string, JToken> valor, Type modelo, bool omitirNulos)
        {
            var filtro = new BsonDocument();
            foreach (var c in claves)
            {
                var v = valor(c.Value ?? c.Key);
                if (v == null || v.Type == JTokenType.Null)
                {
                    if (omitirNulos) continue;
                    v = JValue.CreateNull();
                }
                var (elemento, bson) = Elemento(modelo, c.Key, v);
                filtro[elemento] = bson;
            }
            return filtro;
        }

        /// <summary>Nombre del elemento y valor BSON de un campo, con el mapeo de clase de 012 cuando hay modelo.</summary>
        static (string, BsonValue) Elemento(Type modelo, string campo, JToken valor)
        {
            var mapa = modelo == null ? null : BsonClassMap.LookupClassMap(modelo);
            var miembro = mapa?.AllMemberMaps.FirstOrDefault(m => string.Equals(m.MemberName, campo, StringComparison.OrdinalIgnoreCase));
            if (miembro == null)
            {
                var plano = valor is JValue jv ? BsonValue.Create(jv.Value) : BsonDocument.Parse(new JObject(new JProperty("v", valor)).ToString())["v"];
                return (campo, plano);
            }
            var documento = new BsonDocument();
            using (var escritor = new BsonDocumentWriter(documento))
            {
                escritor.WriteStartDocument();
                escritor.WriteName("v");
                miembro.GetSerializer().Serialize(BsonSerializationContext.CreateRoot(escritor), Pedido.Convertir(valor, miembro.MemberType));
                escritor.WriteEndDocument();
            }
            return (miembro.ElementName, documento["v"]);
        }

        static BsonDocument ABson(JObject o, Type modelo)
        {
            if (modelo == null) return BsonDocument.Parse(o.ToString());
            return o.ToObject(modelo, Pedido.Serializador).ToBsonDocument(modelo);
        }

        static object ADto(BsonDocument d, Type modelo)
        {
            if (modelo != null) return BsonSerializer.Deserialize(d, modelo);
            var copia = (BsonDocument)d.DeepClone();
            copia.Remove("_id");
            return JToken.Parse(copia.ToJson(new JsonWriterSettings { OutputMode = JsonOutputMode.RelaxedExtendedJson }));
        }
    }
}
