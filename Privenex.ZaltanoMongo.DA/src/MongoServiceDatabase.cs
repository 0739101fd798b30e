/*
 * Wraps one MongoDB database. A static constructor sets process-wide BSON serializers, conventions
 * and transaction session options, and each instance opens a client with linearizable reads and
 * majority writes. Collection names come from a single server listing taken lazily on first use.
 * GetCollection checks that cache and, for a missing name, creates the collection with a Spanish
 * case-insensitive collation, runs the index builder registered for the element type, then records
 * the name. Other helpers read the same cache to recover client numbers from names of the form
 * Type-number, and the two RunWithTransactionAsync overloads run a caller's action inside a
 * session transaction, aborting it when the action throws.
 */
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.Informes;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Serializers;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Conventions;
using MongoDB.Driver;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Threading;
using Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix;
using Privenex.ZaltanoMongo.DA.Models.MOA;

namespace Privenex.ZaltanoMongo.DA
{
  /// <summary>
  /// Instance state is the database handle, the cached name set and the index builders; both caches
  /// are concurrent dictionaries, so parallel calls to GetCollection can read and add names without
  /// extra locking.
  /// </summary>
  public class MongoServiceDatabase
  {
    private readonly IMongoDatabase db;
    /// <summary>
    /// Names of collections known to exist, filled once from the server on the first read of Value.
    /// After that only GetCollection adds to it, so collections made elsewhere after the listing
    /// are not seen. The byte value is a placeholder; the dictionary is used as a concurrent set.
    /// </summary>
    private readonly Lazy<Task<ConcurrentDictionary<string, byte>>> lazyCollections;
    private readonly ILogger logger;

    /// <summary>
    /// Index builder per document type, keyed by the CLR type rather than by collection name, so
    /// every per-client collection of one type, e.g. "Subitem-3" and "Subitem-9", gets the same
    /// indexes.
    /// </summary>
    private readonly ConcurrentDictionary<Type, Func<string, Task>> funcionesCrearIndice;

    /// <summary>
    /// Runs once per process before the class is first used, so each registration below happens
    /// once; registering a serializer for decimal a second time would make the driver throw.
    /// </summary>
    static MongoServiceDatabase()
    {
      // Opciones de transacción
      transactionOptions = new ClientSessionOptions
      {
        // https://docs.mongodb.com/manual/reference/read-concern-snapshot/#mongodb-readconcern-readconcern.-snapshot-
        DefaultTransactionOptions = new TransactionOptions(readConcern: ReadConcern.Snapshot, writeConcern: WriteConcern.WMajority)
      };

      // Defino serilizador alternativo para soportar decimales cuya precisión no sea 28-29 dígitos
      BsonSerializer.RegisterSerializer(typeof(decimal), new DecimalSerializer(MongoDB.Bson.BsonType.Decimal128));
      // The nullable wrapper hands non-null values to the same Decimal128 serializer, so decimal
      // and decimal? members are stored the same way.
      BsonSerializer.RegisterSerializer(typeof(decimal?), new NullableSerializer<decimal>(new DecimalSerializer(MongoDB.Bson.BsonType.Decimal128)));

      // Registro soporte para la persistencia
      CamposSubregimen.RegisterClassMap();
      EstadisticasInternosPorUsuario.RegisterClassMap();

      // MemberNameElementNameConvention stores each property under its own C# name, and
      // IgnoreExtraElementsConvention lets documents carrying fields the class lacks deserialize
      // instead of failing.
      var pack = new ConventionPack 
      {
        new MemberNameElementNameConvention(),
        new IgnoreExtraElementsConvention(true)
      };

      // The filter accepts every type, so the pack applies to all classes whose maps are built
      // after this call, not only those in this namespace.
      ConventionRegistry.Register(
        name: "Zaltano",
        conventions: pack,
        filter: t => true);
    }

    /// <summary>
    /// opciones must be non-null; ConnectionString and NombreDb are read from opciones.Value. The
    /// logger may be null, since every log call below uses ?.. The collection listing is deferred
    /// to the lazy task, not run here.
    /// </summary>
    public MongoServiceDatabase(IOptions<OpcionesMongoDb> opciones, ILogger<MongoServiceDatabase> logger)
    {
      if (opciones is null)
      {
        throw new ArgumentNullException(nameof(opciones));
      }

      this.logger = logger;

      // FromConnectionString throws on a malformed string, so a bad configuration fails at
      // construction rather than on first query.
      var settings = MongoClientSettings.FromConnectionString(opciones.Value.ConnectionString);

      // https://docs.mongodb.com/manual/reference/read-concern-linearizable/
      settings.ReadConcern = ReadConcern.Linearizable;
      // These are client defaults for work outside a transaction; sessions from
      // RunWithTransactionAsync use the snapshot read concern set in the static constructor
      // instead.
      settings.WriteConcern = WriteConcern.WMajority;

      var cliente = new MongoClient(settings);

      this.db = cliente.GetDatabase(opciones.Value.NombreDb);

      // Only the first reader of Value starts the listing; concurrent and later callers await the
      // same task, so the server is listed once per instance.
      this.lazyCollections = new Lazy<Task<ConcurrentDictionary<string, byte>>>(
        async () =>
        {
          // ListCollectionNames returns a cursor over names; ToListAsync drains it into memory.
          var collections = await this.db.ListCollectionNames().ToListAsync();

          var collectionSet = new ConcurrentDictionary<string, byte>();

          foreach (var collection in collections)
          {
            collectionSet.TryAdd(collection, 0);
          }

          return collectionSet;
        });

      this.funcionesCrearIndice = CrearDictionaryFuncionesCrearIndice();
    }

    /// <summary>
    /// Builds the type-to-builder map used by GetCollection. Each builder receives the real
    /// collection name, opens a typed handle on it and awaits CreateOneAsync for each index in
    /// turn, so if one index fails the later ones in that builder are not attempted. Creating an
    /// index whose keys already exist on a collection is accepted by the server without change, so
    /// running a builder again does not duplicate indexes.
    /// </summary>
    private ConcurrentDictionary<Type, Func<string, Task>> CrearDictionaryFuncionesCrearIndice()
    {
      var funcionesCrearIndice = new ConcurrentDictionary<Type, Func<string, Task>>();

      funcionesCrearIndice.TryAdd(typeof(BitacoraArticuloCatalogo),
            async nombre =>
            {
                // Compound keys CodigoCatalogo then CodigoArticulo serve lookups by catalog alone
                // or by catalog and article together; the separate Fecha index below serves date
                // filters and sorts.
                var indexModel = new CreateIndexModel<BitacoraArticuloCatalogo>(Builders<BitacoraArticuloCatalogo>.IndexKeys.Ascending(b => b.CodigoCatalogo).Ascending(b => b.CodigoArticulo));
                var colArt = db.GetCollection<BitacoraArticuloCatalogo>(nombre);
                await colArt.Indexes.CreateOneAsync(indexModel);

                indexModel = new CreateIndexModel<BitacoraArticuloCatalogo>(Builders<BitacoraArticuloCatalogo>.IndexKeys.Ascending(c => c.Fecha));
                await colArt.Indexes.CreateOneAsync(indexModel);
            });

      funcionesCrearIndice.TryAdd(typeof(BitacoraIntervencion),
            async nombre =>
            {
                var indexModel = new CreateIndexModel<BitacoraIntervencion>(Builders<BitacoraIntervencion>.IndexKeys.Ascending(b => b.IdIntervencion));
                var colArt = db.GetCollection<BitacoraIntervencion>(nombre);
                await colArt.Indexes.CreateOneAsync(indexModel);

                indexModel = new CreateIndexModel<BitacoraIntervencion>(Builders<BitacoraIntervencion>.IndexKeys.Ascending(c => c.Fecha));
                await colArt.Indexes.CreateOneAsync(indexModel);
            });

      funcionesCrearIndice.TryAdd(typeof(FilaDespachoRensatix),
            async nombre =>
            {
              // Resultado comes first, so this index serves filtering by result and then ordering
              // or range checks on ValidadoEl.
              var indexModel = new CreateIndexModel<FilaDespachoRensatix>(Builders<FilaDespachoRensatix>.IndexKeys.Ascending(f => f.Resultado).Ascending(f => f.ValidadoEl));

              var col = db.GetCollection<FilaDespachoRensatix>(nombre);

              await col.Indexes.CreateOneAsync(indexModel);
            });

      funcionesCrearIndice.TryAdd(typeof(ArticuloCatalogo),
              async nombre =>
              {
                var indexModel = new CreateIndexModel<ArticuloCatalogo>(Builders<ArticuloCatalogo>.IndexKeys.Ascending(a => a.CodigoCatalogo).Ascending(a => a.CodigoArticulo));

                var col = db.GetCollection<ArticuloCatalogo>(nombre);

                await col.Indexes.CreateOneAsync(indexModel);
              });

      funcionesCrearIndice.TryAdd(typeof(CaratulaZaltano),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<CaratulaZaltano>(Builders<CaratulaZaltano>.IndexKeys.Ascending(c => c.EmpresaId).Ascending(c => c.Carpeta));

          var col = db.GetCollection<CaratulaZaltano>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);

          indexModel = new CreateIndexModel<CaratulaZaltano>(Builders<CaratulaZaltano>.IndexKeys.Ascending(c => c.Estado));

          await col.Indexes.CreateOneAsync(indexModel);
        });

      funcionesCrearIndice.TryAdd(typeof(Subitem),
        async nombre =>
        {
          // Both Subitem indexes share the EmpresaId, Carpeta prefix and differ in the third key,
          // TotalFob here and KgNeto below, with Id as the final key.
          var indexModel = new CreateIndexModel<Subitem>(Builders<Subitem>.IndexKeys
                                                                            .Ascending(c => c.EmpresaId)
                                                                            .Ascending(c => c.Carpeta)
                                                                            .Ascending(c => c.TotalFob)
                                                                            .Ascending(c => c.Id)
                                                        );

          var col = db.GetCollection<Subitem>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);

          indexModel = new CreateIndexModel<Subitem>(Builders<Subitem>.IndexKeys
                                                                            .Ascending(c => c.EmpresaId)
                                                                            .Ascending(c => c.Carpeta)
                                                                            .Ascending(c => c.KgNeto)
                                                                            .Ascending(c => c.Id)
                                                        );

          await col.Indexes.CreateOneAsync(indexModel);
        });

      funcionesCrearIndice.TryAdd(typeof(Despachante),
          async nombre =>
          {
            // Single ascending key on CUIT; the index is not declared unique, so it speeds lookups
            // but does not reject repeated values.
            var indexModel = new CreateIndexModel<Despachante>(Builders<Despachante>.IndexKeys.Ascending(c => c.CUIT));

            var colDespachante = db.GetCollection<Despachante>(nombre);

            await colDespachante.Indexes.CreateOneAsync(indexModel);
          });

      funcionesCrearIndice.TryAdd(typeof(Importador),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<Importador>(Builders<Importador>.IndexKeys.Ascending(c => c.CUIT));

            var colDespachante = db.GetCollection<Importador>(nombre);

            await colDespachante.Indexes.CreateOneAsync(indexModel);
          });

          funcionesCrearIndice.TryAdd(typeof(Vendedor),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<Vendedor>(Builders<Vendedor>.IndexKeys.Ascending(c => c.EmpresaId).Ascending(c => c.Codigo));

            var colDespachante = db.GetCollection<Vendedor>(nombre);

            await colDespachante.Indexes.CreateOneAsync(indexModel);
          });

      funcionesCrearIndice.TryAdd(typeof(OpcionesArmadoItems),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<OpcionesArmadoItems>(Builders<OpcionesArmadoItems>.IndexKeys.Ascending(o => o.CaratulaId));

            var colDespachante = db.GetCollection<OpcionesArmadoItems>(nombre);

            await colDespachante.Indexes.CreateOneAsync(indexModel);
          });

      funcionesCrearIndice.TryAdd(typeof(CancelacionSubitem),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<CancelacionSubitem>(Builders<CancelacionSubitem>.IndexKeys.Ascending(c => c.EmpresaId).Ascending(c => c.Carpeta));

          var col = db.GetCollection<CancelacionSubitem>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);
        });
      // Item and the item-level types that follow each get one ascending index on CaratulaId,
      // matching lookups of all rows for one caratula.
      funcionesCrearIndice.TryAdd(typeof(Item),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<Item>(Builders<Item>.IndexKeys.Ascending(o => o.CaratulaId));

            var collection = db.GetCollection<Item>(nombre);

            await collection.Indexes.CreateOneAsync(indexModel);
          });
          funcionesCrearIndice.TryAdd(typeof(SubitemAgrupado),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<SubitemAgrupado>(Builders<SubitemAgrupado>.IndexKeys.Ascending(o => o.CaratulaId));

            var collection = db.GetCollection<SubitemAgrupado>(nombre);

            await collection.Indexes.CreateOneAsync(indexModel);
          });
          funcionesCrearIndice.TryAdd(typeof(InformacionComplementariaItem),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<InformacionComplementariaItem>(Builders<InformacionComplementariaItem>.IndexKeys.Ascending(o => o.CaratulaId));

            var collection = db.GetCollection<InformacionComplementariaItem>(nombre);

            await collection.Indexes.CreateOneAsync(indexModel);
          });
          funcionesCrearIndice.TryAdd(typeof(CancelacionItem),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<CancelacionItem>(Builders<CancelacionItem>.IndexKeys.Ascending(o => o.CaratulaId));

            var collection = db.GetCollection<CancelacionItem>(nombre);

            await collection.Indexes.CreateOneAsync(indexModel);
          });
          funcionesCrearIndice.TryAdd(typeof(VentajaItem),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<VentajaItem>(Builders<VentajaItem>.IndexKeys.Ascending(o => o.CaratulaId));

            var collection = db.GetCollection<VentajaItem>(nombre);

            await collection.Indexes.CreateOneAsync(indexModel);
          });
          
      funcionesCrearIndice.TryAdd(typeof(MapeoSubitemARensatix),
          async nombre =>
          {
            var indexModel = new CreateIndexModel<MapeoSubitemARensatix>(Builders<MapeoSubitemARensatix>.IndexKeys.Ascending(o => o.CaratulaId));

            var collection = db.GetCollection<MapeoSubitemARensatix>(nombre);

            await collection.Indexes.CreateOneAsync(indexModel);
          });
          
      // The ReportesContable types are written fully qualified because that namespace is not
      // imported at the top; both account-statement reports get separate indexes on F_Comprobante
      // and Id_Agente_Asiento.
      funcionesCrearIndice.TryAdd(typeof(Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteCliente),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteCliente>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteCliente>.IndexKeys.Ascending(f => f.F_Comprobante));

          var col = db.GetCollection<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteCliente>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);

          indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteCliente>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteCliente>.IndexKeys.Ascending(f => f.Id_Agente_Asiento));

          await col.Indexes.CreateOneAsync(indexModel);
        });
          
      funcionesCrearIndice.TryAdd(typeof(Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteProveedor),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteProveedor>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteProveedor>.IndexKeys.Ascending(f => f.F_Comprobante));

          var col = db.GetCollection<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteProveedor>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);

          indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteProveedor>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.ReporteCuentaCorrienteProveedor>.IndexKeys.Ascending(f => f.Id_Agente_Asiento));

          await col.Indexes.CreateOneAsync(indexModel);
        }); 
          
      funcionesCrearIndice.TryAdd(typeof(Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaCompras),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaCompras>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaCompras>.IndexKeys.Ascending(f => f.F_Comprobante));

          var collection = db.GetCollection<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaCompras>(nombre);

          await collection.Indexes.CreateOneAsync(indexModel);
        });
          
      funcionesCrearIndice.TryAdd(typeof(Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaVentas),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaVentas>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaVentas>.IndexKeys.Ascending(f => f.F_Comprobante));

          var collection = db.GetCollection<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeIvaVentas>(nombre);

          await collection.Indexes.CreateOneAsync(indexModel);
        });
          
      funcionesCrearIndice.TryAdd(typeof(Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeOrdenesPago),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeOrdenesPago>(Builders<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeOrdenesPago>.IndexKeys.Ascending(f => f.FechaRecibo));

          var collection = db.GetCollection<Privenex.ZaltanoMongo.DA.Models.ReportesContable.InformeOrdenesPago>(nombre);

          await collection.Indexes.CreateOneAsync(indexModel);
        });
          
      // Three single-field indexes, one each for FechaAperturaCarpeta, NroDespacho and
      // FechaOficializacion.
      funcionesCrearIndice.TryAdd(typeof(Privenex.ZaltanoMongo.DA.Models.MOA.DeclaracionMOA),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<DeclaracionMOA>(Builders<DeclaracionMOA>.IndexKeys.Ascending(d => d.FechaAperturaCarpeta));

          var col = db.GetCollection<DeclaracionMOA>(nombre);
          await col.Indexes.CreateOneAsync(indexModel);

          indexModel = new CreateIndexModel<DeclaracionMOA>(Builders<DeclaracionMOA>.IndexKeys.Ascending(d => d.NroDespacho));
          await col.Indexes.CreateOneAsync(indexModel);

          indexModel = new CreateIndexModel<DeclaracionMOA>(Builders<DeclaracionMOA>.IndexKeys.Ascending(d => d.FechaOficializacion));
          await col.Indexes.CreateOneAsync(indexModel);
        });

      funcionesCrearIndice.TryAdd(typeof(ArchivoAdjuntoCaratulaZaltano),
        async nombre =>
        {
          // GoogleDriveId follows EmpresaId and Carpeta, so one attachment inside one folder can
          // be found through this index.
          var indexModel = new CreateIndexModel<ArchivoAdjuntoCaratulaZaltano>(Builders<ArchivoAdjuntoCaratulaZaltano>.IndexKeys.Ascending(a => a.EmpresaId).Ascending(a => a.Carpeta).Ascending(a => a.GoogleDriveId));

          var col = db.GetCollection<ArchivoAdjuntoCaratulaZaltano>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);
        });

      funcionesCrearIndice.TryAdd(typeof(ArchivoAdjuntoArticuloCatalogo),
        async nombre =>
        {
          var indexModel = new CreateIndexModel<ArchivoAdjuntoArticuloCatalogo>(Builders<ArchivoAdjuntoArticuloCatalogo>.IndexKeys.Ascending(a => a.Catalogo).Ascending(a => a.Articulo).Ascending(a => a.GoogleDriveId));

          var col = db.GetCollection<ArchivoAdjuntoArticuloCatalogo>(nombre);

          await col.Indexes.CreateOneAsync(indexModel);
        });

      funcionesCrearIndice.TryAdd(typeof(SubitemCaratulaEliminada),
        async nombre =>
        {
            var indexModel = new CreateIndexModel<SubitemCaratulaEliminada>(Builders<SubitemCaratulaEliminada>.IndexKeys.Ascending(c => c.CaratulaEliminadaId));

            var colCarpeta = db.GetCollection<SubitemCaratulaEliminada>(nombre);

            await colCarpeta.Indexes.CreateOneAsync(indexModel);
        });

      // Types with no entry here, such as Lock, get their collection created with no index beyond
      // the default one on _id.
      return funcionesCrearIndice;
    }

    /// <summary>
    /// Uses the bare type name, so Item maps to collection "Item"; two types with the same Name in
    /// different namespaces would share one collection.
    /// </summary>
    public Task<IMongoCollection<T>> GetCollectionFromType<T>()
    {
      return this.GetCollection<T>(typeof(T).Name);
    }

    /// <summary>
    /// Per-client collection name, e.g. Subitem with 17 gives "Subitem-17"; the client-listing
    /// methods below parse the number back out of this form.
    /// </summary>
    public Task<IMongoCollection<T>> GetCollectionClientePrivenex<T>(int NroClientePrivenex)
    {
      var name = $"{typeof(T).Name}-{NroClientePrivenex}";

      return this.GetCollection<T>(name);
    }

    /// <summary>
    /// Shared by both transaction overloads; assigned only in the static constructor.
    /// </summary>
    private static readonly ClientSessionOptions transactionOptions;

    /// <summary>
    /// Returns a handle for name, first making sure the collection and its indexes exist when this
    /// instance has not seen the name before. Names already present in the initial listing skip
    /// both steps, so adding a builder for a type does not index collections of that type that
    /// already existed.
    /// </summary>
    public async Task<IMongoCollection<T>> GetCollection<T>(string name)
    {
      var collections = await this.lazyCollections.Value;

      if (!collections.ContainsKey(name))
      {
        this.logger?.LogDebug("Creando collection {0}", name);

        // Two callers can both miss the cache and reach this call; the second gets server error
        // 48, which is treated as success so both go on to index creation. Secondary collation
        // strength compares letters and accents but not case.
        try
        {
          // es: Traducción al español es
          await this.db.CreateCollectionAsync(name, new CreateCollectionOptions
          {
            Collation = new Collation("es", strength: CollationStrength.Secondary)
          });
          this.logger?.LogDebug("Collection {0} creada", name);
        }
        catch (MongoCommandException ex) when (ex.Code == 48)
        {
          // Collection ya creada
          this.logger?.LogDebug(ex, "Collection {0} ya existe", name);
        }

        // Looked up by T, not by name, so "Subitem-3" and "Subitem" use the same builder.
        if (this.funcionesCrearIndice.TryGetValue(typeof(T), out var funcionCrearIndice))
        {
          this.logger?.LogDebug("Creando indices para collection {0}", name);

          await funcionCrearIndice.Invoke(name);

          this.logger?.LogDebug("Indices para collection {0} creados", name);
        }

        // Recorded only after creation and indexing both succeed; if the builder throws, the name
        // stays absent and the next call retries both steps.
        collections.TryAdd(name, 0);
      }

      // The driver call only builds a handle; existence and indexes were handled above.
      return this.db.GetCollection<T>(name);
    }

    /// <summary>
    /// Reads the "Ncm" collection straight from the driver, bypassing GetCollection, so no
    /// creation, collation or indexing runs. It matches documents whose Tipo equals itype and
    /// projects only POSICION_ARANCELARIA, dropping _id, so T is filled from that single field and
    /// its other members keep their defaults.
    /// </summary>
    public async Task<List<T>> GetNCMByType<T>(int itype)
    {
      var collection = this.db.GetCollection<T>("Ncm");
      try
      {
        return await collection.Find(new BsonDocument("Tipo", itype))
        .Project<T>(new BsonDocument {
            { "_id", 0 }, { "POSICION_ARANCELARIA", 1 }
        }).ToListAsync();
      }
      catch (MongoException ex) when (ex.InnerException != null)
      {
        // A driver exception that has an inner cause is replaced by that cause; one without an
        // inner exception is not caught and propagates unchanged.
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Reads only the cached name set, with no server query, so the result reflects the first
    /// listing plus the collections this instance created since.
    /// </summary>
    public async Task<IEnumerable<int>> GetClientesPrivenexConCaratula()
    {
      var collections = await this.lazyCollections.Value;

      // The prefix includes the hyphen, so "CaratulaZaltanoEliminada-7" does not match here.
      // "CaratulaZaltano-17" yields 17. A suffix that is not an integer makes int.Parse throw.
      var clientes = collections
                    .Where(c => c.Key.StartsWith("CaratulaZaltano-"))
                    .Select(c => int.Parse(c.Key.Split('-')[1]))
                    .ToList();

      return new ReadOnlyCollection<int>(clientes);
    }

    /// <summary>
    /// Same parsing over names starting with "Lock-": "Lock-5" yields 5. Only the segment after the
    /// first hyphen is parsed, so "Lock-5-x" also yields 5.
    /// </summary>
    public async Task<IEnumerable<int>> GetClientesPrivenexConLock()
    {
      var collections = await this.lazyCollections.Value;

      var clientes = collections
                    .Where(c => c.Key.StartsWith("Lock-"))
                    .Select(c => int.Parse(c.Key.Split('-')[1]))
                    .ToList();

      return new ReadOnlyCollection<int>(clientes);
    }

    /// <summary>
    /// Returns handles rather than numbers. The prefix check is "Lock" with no hyphen, so a plain
    /// "Lock" collection is included, while names ending in "221" are left out. Handles come
    /// straight from the driver, so no creation or indexing runs.
    /// </summary>
    public async Task<IEnumerable<IMongoCollection<Lock>>> GetCollectionsLock()
    {
      var collections = await this.lazyCollections.Value;

      var clientes = collections.Keys.ToList().Where(k => k.StartsWith("Lock") && !k.EndsWith("221"))
                                             .Select(n => this.db.GetCollection<Lock>(n)).ToList();

      return new ReadOnlyCollection<IMongoCollection<Lock>>(clientes);
    }

    public async Task<IEnumerable<int>> GetClientesPrivenexConPapelera()
    {
      var collections = await this.lazyCollections.Value;

      // "CaratulaZaltanoEliminada-3" yields 3, with the same int.Parse rule as the other client
      // lists.
      var clientes = collections
                    .Where(c => c.Key.StartsWith("CaratulaZaltanoEliminada-"))
                    .Select(c => c.Key)
                    .ToList();
      // Equivalent to a Select with int.Parse; the first bad suffix throws before any result is
      // returned.
      var res = new List<int>();

      foreach (var cliente in clientes)
      {
        res.Add(int.Parse(cliente.Split('-')[1]));
      }

      return new ReadOnlyCollection<int>(res);
    }

    /// <summary>
    /// Starts a session with the snapshot and majority defaults, opens a transaction and hands the
    /// session to the action; operations inside must pass that session to be part of the
    /// transaction. Nothing runs here after the action returns, so committing is left to the
    /// action. On any exception the transaction is aborted before rethrowing, and the using block
    /// disposes the session on both paths.
    /// </summary>
    public async Task RunWithTransactionAsync(Func<IClientSessionHandle, Task> action, CancellationToken cancellationToken)
    {
      using (var session = await this.db.Client.StartSessionAsync(options: transactionOptions, cancellationToken: cancellationToken))
      {
        // https://mongodb.github.io/mongo-csharp-driver/2.10/reference/driver/crud/transactions/core/
        session.StartTransaction();
        try
        {
          await action(session);
        }
        catch (Exception)
        {
          await session.AbortTransactionAsync();
          // throw; keeps the original exception and its stack trace.
          throw;
        }
      }
    }

    /// <summary>
    /// Same flow as the overload above, passing the action's result back to the caller when the
    /// action completes without throwing.
    /// </summary>
    public async Task<T> RunWithTransactionAsync<T>(Func<IClientSessionHandle, Task<T>> action, CancellationToken cancellationToken)
    {
      using (var session = await this.db.Client.StartSessionAsync(options: transactionOptions, cancellationToken: cancellationToken))
      {
        // https://mongodb.github.io/mongo-csharp-driver/2.10/reference/driver/crud/transactions/core/
        session.StartTransaction();
        try
        {
          return await action(session);
        }
        catch (Exception)
        {
          await session.AbortTransactionAsync();
          throw;
        }
      }
    }
  }
}
