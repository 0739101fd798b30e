using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.Util.Ale;
using AutoMapper;
using MongoDB.Bson;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {
        /// <summary>
        /// Lists live sessions, newest first, one page at a time, together with the total number of
        /// matches before paging.
        /// </summary>
        public async Task<(List<RefreshTokenUsuario> resultado, int totalDeDatos)> ObtenerSesiones(string? NombreUsuario, int? NroClientePrivenex, int Desde, int Hasta, Boolean MostrarWebService, CancellationToken cancellationToken)
        {
            // Only tokens whose expiry is still at or after the server's local time count as live
            // sessions.
            var query = (await db.GetCollectionFromType<RefreshTokenUsuario>()).AsQueryable()
                .Where(r => r.VencimientoRefreshToken >= DateTime.Now);

            // Unless web-service sessions are requested, only desktop and web sessions are kept.
            if (MostrarWebService == false)
                query = query.Where(r => r.Proyecto == Proyecto.Escritorio || r.Proyecto == Proyecto.Web);

            // Matching ignores case and finds the text anywhere in the user name. Blank or
            // whitespace-only input applies no name filter.
            if (!string.IsNullOrWhiteSpace(NombreUsuario))
                query = query.Where(r => r.NombreUsuario.ToUpper().Contains(NombreUsuario.ToUpper()));

            if (NroClientePrivenex.HasValue)
                query = query.Where(r => r.NroClientePrivenex == NroClientePrivenex);

            // The count runs on the filtered query without the page, so the total is all matches,
            // not the page size. These are two separate round trips, so the two numbers can drift
            // if sessions change in between.
            return (await query.OrderByDescending(r => r.FechaInicioSesion).Paginado(Desde, Hasta).ToListAsync(cancellationToken), await query.CountAsync(cancellationToken));
        }

#if ZALTANO_OTRA_VERSION
        /// <summary>
        /// Saves one kind of entity per call. The document store write handles only the first
        /// non-null collection, in the order they are checked below. The relational removal step
        /// then runs every non-null block.
        /// </summary>
        public async Task BulkUpdateMasivo(IEnumerable<CaratulaZaltano> caratulas, IEnumerable<Subitem> subitems, IEnumerable<Vendedor> vendedores, IEnumerable<Despachante> despachantes, IEnumerable<Importador> importadores, IEnumerable<Catalogo> catalogos, IEnumerable<ArticuloCatalogo> articulos, int UsuarioId, IEnumerable<TipoConceptoPresupuesto> conceptosPresupuesto, int NroClientePrivenex, IEnumerable<TipoReferenciaPresupuesto> referenciasPresupuesto, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionFromType<CaratulaZaltano>();
            var subitemsDb = await db.GetCollectionFromType<Subitem>();
            var vendedoresDb = await db.GetCollectionFromType<Vendedor>();
            var despachantesDb = await db.GetCollectionFromType<Despachante>();
            var importadoresDb = await db.GetCollectionFromType<Importador>();
            var catalogosDb = await db.GetCollectionFromType<Catalogo>();
            var articulosDb = await db.GetCollectionFromType<ArticuloCatalogo>();
            var conceptosPresupuestoDb = await db.GetCollectionFromType<TipoConceptoPresupuesto>();
            var referenciasPresupuestoDb = await db.GetCollectionFromType<TipoReferenciaPresupuesto>();

            // Each branch ends with return, so a second non-null collection is never written to
            // the document store.
            Func<IClientSessionHandle, Task> Action = async session =>
            {
                if (caratulas != null)
                {
                    var updateManyQuery = new List<WriteModel<CaratulaZaltano>>();
                    // Declarations are upserted by entity type "Caratula" plus their entity code,
                    // so a missing declaration is created instead of skipped.
                    updateManyQuery.AddRange(caratulas.Select(c => new ReplaceOneModel<CaratulaZaltano>(new BsonDocument { { MetodosExtension.ObtenerNombreCampo<CaratulaZaltano>(c => c.TipoEntidad), "Caratula" }, { MetodosExtension.ObtenerNombreCampo<CaratulaZaltano>(c => c.CodigoEntidad), c.CodigoEntidad } }, c) { IsUpsert = true }));
                    var result = await caratulasDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (subitems != null)
                {
                    var updateManyQuery = new List<WriteModel<Subitem>>();
                    // The upsert filter rebuilds the table id from the subitem number, so subitem
                    // 3 matches IdEnTabla "S3" within its declaration.
                    updateManyQuery.AddRange(subitems.Select(s => new ReplaceOneModel<Subitem>(new BsonDocument { { MetodosExtension.ObtenerNombreCampo<Subitem>(s => s.IdEnTabla), "S" + s.NroSubItem }, { MetodosExtension.ObtenerNombreCampo<Subitem>(s => s.IdCaratula), s.IdCaratula } }, s) { IsUpsert = true }));
                    var idsEnTabla = subitems.Select(s => s.IdEnTabla).ToList();
                    // Every subitem is assumed to belong to the first one's declaration. Stored
                    // subitems of that declaration whose table id is not in the incoming set count
                    // as removed.
                    var subitemsBajas = await subitemsDb.AsQueryable().Where(s => s.IdCaratula == subitems.FirstOrDefault().IdCaratula && s.TipoEntidad == "CaratulaZaltano" && s.CodigoEntidad == subitems.FirstOrDefault().NroCaratula && !idsEnTabla.Contains(s.IdEnTabla))
                            .Select(s => new { s.IdEnTabla, s.NroSubItem }).ToListAsync();

                    if (subitemsBajas.Any())
                    {
                        var idsBajas = subitemsBajas.Select(s => s.IdEnTabla).ToList();
                        var itemsParaBorrar = await subitemsDb.AsQueryable().Where(s => s.IdCaratula == subitems.FirstOrDefault().IdCaratula && s.TipoEntidad == "CaratulaZaltano" && s.CodigoEntidad == subitems.FirstOrDefault().NroCaratula && idsBajas.Contains(s.IdEnTabla)).Select(s => s.NroSubItem).ToListAsync();
                        // Removed subitems are deleted in the same bulk write as the upserts, so
                        // both land in one transaction.
                        updateManyQuery.AddRange(itemsParaBorrar.Select(s => new DeleteOneModel<Subitem>(new BsonDocument { { MetodosExtension.ObtenerNombreCampo<Subitem>(c => c.IdCaratula), subitems.FirstOrDefault().IdCaratula }, { MetodosExtension.ObtenerNombreCampo<Subitem>(c => c.TipoEntidad), "CaratulaZaltano" }, { MetodosExtension.ObtenerNombreCampo<Subitem>(c => c.CodigoEntidad), subitems.FirstOrDefault().NroCaratula }, { MetodosExtension.ObtenerNombreCampo<Subitem>(c => c.NroSubItem), s } })));
                    }

                    await subitemsDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (vendedores != null)
                {
                    // "I" means insert, "E" means upsert, and null, "O" or "N" mean replace only
                    // if the row exists. Any other action code gets no write. Grouping is by
                    // Correlativo, so every row sharing a correlativo with an "I" row is inserted,
                    // even if that row has another action code.
                    var vendedoresNuevos = vendedores.Where(v => v.Accion == "I").Select(v => v.Correlativo).Distinct();
                    var vendedoresEliminar = vendedores.Where(v => v.Accion == "E").Select(v => v.Correlativo).Distinct();
                    var vendedoresEditar = vendedores.Where(v => v.Accion == null || v.Accion == "O" || v.Accion == "N").Select(v => v.Correlativo).Distinct();
                    var updateManyQuery = new List<WriteModel<Vendedor>>();
                    // A row is written once for each group its correlativo appears in.
                    if (vendedoresNuevos.Count() > 0)
                        updateManyQuery.AddRange(vendedores.Where(v => vendedoresNuevos.Contains(v.Correlativo)).Select(v => new InsertOneModel<Vendedor>(v)));
                    if (vendedoresEliminar.Count() > 0)
                        updateManyQuery.AddRange(vendedores.Where(v => vendedoresEliminar.Contains(v.Correlativo)).Select(v => new ReplaceOneModel<Vendedor>(v.ObtenerFiltroBusquedaPorCorrelativo(), v) { IsUpsert = true }));
                    if (vendedoresEditar.Count() > 0)
                        updateManyQuery.AddRange(vendedores.Where(v => vendedoresEditar.Contains(v.Correlativo)).Select(v => new ReplaceOneModel<Vendedor>(v.ObtenerFiltroBusquedaPorCorrelativo(), v)));

                    await vendedoresDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (despachantes != null)
                {
                    // Same action-code rules as for sellers.
                    var despachantesNuevos = despachantes.Where(v => v.Accion == "I").Select(v => v.Correlativo).Distinct();
                    var despachantesEliminar = despachantes.Where(v => v.Accion == "E").Select(v => v.Correlativo).Distinct();
                    var despachantesEditar = despachantes.Where(v => v.Accion == null || v.Accion == "O" || v.Accion == "N").Select(v => v.Correlativo).Distinct();
                    var updateManyQuery = new List<WriteModel<Despachante>>();
                    if (despachantesNuevos.Count() > 0)
                        updateManyQuery.AddRange(despachantes.Where(d => despachantesNuevos.Contains(d.Correlativo)).Select(v => new InsertOneModel<Despachante>(v)));

                    if (despachantesEliminar.Count() > 0)
                        updateManyQuery.AddRange(despachantes.Where(d => despachantesEliminar.Contains(d.Correlativo)).Select(d => new ReplaceOneModel<Despachante>(d.ObtenerFiltroBusquedaPorCorrelativo(), d) { IsUpsert = true }));

                    if (despachantesEditar.Count() > 0)
                        updateManyQuery.AddRange(despachantes.Where(d => despachantesEditar.Contains(d.Correlativo)).Select(d => new ReplaceOneModel<Despachante>(d.ObtenerFiltroBusquedaPorCorrelativo(), d)));

                    await despachantesDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (importadores != null)
                {
                    // Same action-code rules as for sellers.
                    var importadoresNuevos = importadores.Where(v => v.Accion == "I").Select(v => v.Correlativo).Distinct();
                    var importadoresEliminar = importadores.Where(v => v.Accion == "E").Select(v => v.Correlativo).Distinct();
                    var importadoresEditar = importadores.Where(v => v.Accion == null || v.Accion == "O" || v.Accion == "N").Select(v => v.Correlativo).Distinct();
                    var updateManyQuery = new List<WriteModel<Importador>>();
                    if (importadoresNuevos.Count() > 0)
                        updateManyQuery.AddRange(importadores.Where(i => importadoresNuevos.Contains(i.Correlativo)).Select(v => new InsertOneModel<Importador>(v)));

                    if (importadoresEliminar.Count() > 0)
                        updateManyQuery.AddRange(importadores.Where(i => importadoresEliminar.Contains(i.Correlativo)).Select(i => new ReplaceOneModel<Importador>(i.ObtenerFiltroBusquedaPorCorrelativo(), i) { IsUpsert = true }));

                    if (importadoresEditar.Count() > 0)
                        updateManyQuery.AddRange(importadores.Where(i => importadoresEditar.Contains(i.Correlativo)).Select(i => new ReplaceOneModel<Importador>(i.ObtenerFiltroBusquedaPorCorrelativo(), i)));

                    await importadoresDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (catalogos != null)
                {
                    var updateManyQuery = new List<WriteModel<Catalogo>>();
                    // Catalogues are always upserted by correlativo. No action code applies here.
                    updateManyQuery.AddRange(catalogos.Select(v => new ReplaceOneModel<Catalogo>(v.ObtenerFiltroBusquedaPorCorrelativo(), v) { IsUpsert = true }));

                    await catalogosDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (articulos != null)
                {
                    var updateManyQuery = new List<WriteModel<ArticuloCatalogo>>();
                    // The first article's brand decides the path for the whole batch.
                    if (articulos.FirstOrDefault().CodigoMarca != null)
                        updateManyQuery.AddRange(articulos.Select(v => new ReplaceOneModel<ArticuloCatalogo>(v.ObtenerFiltroBusquedaPorCorrelativo(), v) { IsUpsert = true }));
                    else
                    {
                        // Without a brand, the parent catalogue supplies it for the filter. This
                        // lookup runs outside the session and blocks until it returns.
                        var catalogo = catalogosDb.AsQueryable().Where(c => c.NroCatalogo == articulos.FirstOrDefault().NroCatalogo).FirstOrDefault();

                        // If the catalogue is not found, no models are added for the articles.
                        if (catalogo != null)
                            updateManyQuery.AddRange(articulos.Select(a => new ReplaceOneModel<ArticuloCatalogo>(a.ObtenerFiltroBusquedaPorCorrelativoSinUsarMarca(s => s.CodigoMarca = catalogo.CodigoMarca), a) { IsUpsert = true }));
                    }

                    await articulosDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (conceptosPresupuesto != null)
                {
                    var updateManyQuery = new List<WriteModel<TipoConceptoPresupuesto>>();
                    updateManyQuery.AddRange(conceptosPresupuesto.Select(v => new ReplaceOneModel<TipoConceptoPresupuesto>(v.ObtenerFiltroBusquedaPorCorrelativo(), v) { IsUpsert = true }));

                    await conceptosPresupuestoDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }

                if (referenciasPresupuesto != null)
                {
                    var updateManyQuery = new List<WriteModel<TipoReferenciaPresupuesto>>();
                    updateManyQuery.AddRange(referenciasPresupuesto.Select(v => new ReplaceOneModel<TipoReferenciaPresupuesto>(v.ObtenerFiltroBusquedaPorCorrelativo(), v) { IsUpsert = true }));

                    await referenciasPresupuestoDb.BulkWriteAsync(session, updateManyQuery);
                    return;
                }
            };

            // Transactions need a session. WithTransactionAsync can run the callback again on
            // transient errors, and the models are rebuilt from the inputs on each run.
            using (var session = await db.SimpleClient.StartSessionAsync())
                await session.WithTransactionAsync(async (s, ct) => { await Action(s); return true; }, cancellationToken: CancelToken);

            // Runs only after the document store transaction has committed. It is not part of that
            // transaction, so a failure here leaves the saved documents in place.
            Catalogo? catalogoArticulos = null;
            Func<Task<int>> DBAction = async () =>
            {
                using var conexion = await cliente.CrearAbrirConexion();
                // Holds the incoming subitem numbers for the subitem NOT IN filter below.
                var subitemsEnDb = new List<string>();
                // Only one Baja is logged per call. Each later block replaces it, so the record
                // comes from the last non-null collection.
                var baja = new Baja();

                if (subitems != null)
                    subitemsEnDb = subitems.Select(s => s.NroSubItem.ToString()).Distinct().ToList();

                // Each block overwrites this count, so the returned value is the count from the
                // last block that ran.
                var cantidadBajas = 0;

                if (caratulas != null)
                {
                    // The uuid tags the marked rows and becomes the Baja id, which links the log
                    // entry to the rows it marked.
                    var uuid = Guid.NewGuid().ToString();
                    // A removal is marked by setting the uuid, clearing protegido and nulling
                    // _last_update. No row is deleted.
                    var query = "UPDATE caratula SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE CODIGO in @Codigos;";

                    // Dapper expands the list into one parameter per code for IN.
                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, Codigos = caratulas.Select(c => c.CodigoEntidad).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = caratulas.FirstOrDefault().Id, tipo_entidad = "CaratulaZaltano", codigo_entidad = caratulas.FirstOrDefault().CodigoEntidad };
                }

                if (subitems != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    // With no incoming ids the NOT IN clause is dropped, so every subitem of that
                    // declaration is marked as removed.
                    var query = $"UPDATE subitem SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE CODIGO=@Codigo AND CAT=@Cat{(subitemsEnDb.Any() ? " AND NroSubItem not in @SubitemsEnDb" : "")};";
                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, Codigo = subitems.FirstOrDefault().NroCaratula, Cat = subitems.FirstOrDefault().IdCaratula, SubitemsEnDb = subitemsEnDb });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = subitems.FirstOrDefault().IdCaratula, tipo_entidad = "CaratulaZaltano", codigo_entidad = subitems.FirstOrDefault().NroCaratula };
                }

                if (vendedores != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    // With a declaration number, rows are scoped to that declaration and code.
                    // Otherwise only the code applies, and the log entry records a shipment
                    // instead. Rows not in the incoming correlativos are marked.
                    var query = $"UPDATE vendedor SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE CORRELATIVO IN (SELECT CORRELATIVO FROM vendedor WHERE {(vendedores.FirstOrDefault().NroCaratula != null ? "NroCaratula = @NroCaratula AND CODIGO = @Codigo" : "CODIGO = @Codigo")} AND CORRELATIVO NOT IN @Correlativos);";

                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, NroCaratula = vendedores.FirstOrDefault().NroCaratula, Codigo = vendedores.FirstOrDefault().CodigoEntidad, Correlativos = vendedores.Select(v => v.Correlativo).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = vendedores.FirstOrDefault().IdCaratula, tipo_entidad = vendedores.FirstOrDefault().NroCaratula != null ? "CaratulaZaltano" : "EmbarqueZaltano", codigo_entidad = vendedores.FirstOrDefault().NroCaratula != null ? vendedores.FirstOrDefault().NroCaratula : vendedores.FirstOrDefault().CodigoEntidad };
                }

                if (despachantes != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    // Same scoping rules as for sellers.
                    var query = $"UPDATE despachante SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE CORRELATIVO IN (SELECT CORRELATIVO FROM despachante WHERE {(despachantes.FirstOrDefault().NroCaratula != null ? "NroCaratula = @NroCaratula AND CODIGO = @Codigo" : "CODIGO = @Codigo")} AND CORRELATIVO NOT IN @Correlativos);";

                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, NroCaratula = despachantes.FirstOrDefault().NroCaratula, Codigo = despachantes.FirstOrDefault().CodigoEntidad, Correlativos = despachantes.Select(v => v.Correlativo).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = despachantes.FirstOrDefault().IdCaratula, tipo_entidad = despachantes.FirstOrDefault().NroCaratula != null ? "CaratulaZaltano" : "EmbarqueZaltano", codigo_entidad = despachantes.FirstOrDefault().NroCaratula != null ? despachantes.FirstOrDefault().NroCaratula : despachantes.FirstOrDefault().CodigoEntidad };
                }

                if (importadores != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    // Same scoping rules as for sellers.
                    var query = $"UPDATE importador SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE CORRELATIVO IN (SELECT CORRELATIVO FROM importador WHERE {(importadores.FirstOrDefault().NroCaratula != null ? "NroCaratula = @NroCaratula AND CODIGO = @Codigo" : "CODIGO = @Codigo")} AND CORRELATIVO NOT IN @Correlativos);";

                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, NroCaratula = importadores.FirstOrDefault().NroCaratula, Codigo = importadores.FirstOrDefault().CodigoEntidad, Correlativos = importadores.Select(v => v.Correlativo).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = importadores.FirstOrDefault().IdCaratula, tipo_entidad = importadores.FirstOrDefault().NroCaratula != null ? "CaratulaZaltano" : "EmbarqueZaltano", codigo_entidad = importadores.FirstOrDefault().NroCaratula != null ? importadores.FirstOrDefault().NroCaratula : importadores.FirstOrDefault().CodigoEntidad };
                }

                if (catalogos != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    // The entity type "PlanZaltano" scopes by plan number. Any other type scopes by
                    // shipment number.
                    var query = $"UPDATE cat SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE NROCAT IN (SELECT NROCAT FROM cat WHERE {(catalogos.FirstOrDefault().TipoEntidad == "PlanZaltano" ? "NroPlan = @Codigo" : "NroEmbarque = @Codigo")} AND NROCAT NOT IN @NrosCatalogo);";

                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, Codigo = catalogos.FirstOrDefault().CodigoEntidad, NrosCatalogo = catalogos.Select(c => c.NroCatalogo).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = catalogos.FirstOrDefault().IdEntidad, tipo_entidad = catalogos.FirstOrDefault().TipoEntidad, codigo_entidad = catalogos.FirstOrDefault().CodigoEntidad };
                }

                if (articulos != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    string query;
                    object parametros;
                    // This value is fixed, so its length is never zero and the EST filter below is
                    // always added.
                    var articulosEnCatalogoPadre = "0";

                    // The same brand test as in the document store write picks the filter shape.
                    if (articulos.FirstOrDefault().CodigoMarca != null)
                    {
                        query = $"UPDATE estcat SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE CORRELATIVO IN (SELECT CORRELATIVO FROM estcat WHERE NROCAT = @NroCatalogo{(articulosEnCatalogoPadre.Length > 0 ? " AND EST in (@ArticulosEnCatalogoPadre))" : ")")});";
                        parametros = new { Uuid = uuid, NroCatalogo = articulos.FirstOrDefault().NroCatalogo, ArticulosEnCatalogoPadre = articulosEnCatalogoPadre };
                    }
                    else
                    {
                        var catalogo = await (await db.GetCollectionFromType<Catalogo>()).AsQueryable().Where(c => c.NroCatalogo == articulos.FirstOrDefault().NroCatalogo).FirstOrDefaultAsync();
                        if (catalogo != null)
                        {
                            // When the catalogue has a brand code it is used directly. Otherwise
                            // the brand name and brand code columns are matched.
                            query = $"UPDATE estcat SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE NROCAT IN (SELECT NROCAT FROM estcat WHERE {(catalogo.CodigoMarca != null ? "CodigoMarca = @CodigoMarca" : "marca = @Marca AND CODMARCA = @CodMarca")} AND NROCAT = @NroCatalogo{(articulosEnCatalogoPadre.Length > 0 ? " AND EST in (@ArticulosEnCatalogoPadre))" : ")")});";
                            parametros = new { Uuid = uuid, CodigoMarca = catalogo.CodigoMarca, Marca = catalogo.Marca, CodMarca = catalogo.CodMarca, NroCatalogo = articulos.FirstOrDefault().NroCatalogo, ArticulosEnCatalogoPadre = articulosEnCatalogoPadre };
                        }
                        else
                            return 0;
                    }

                    cantidadBajas = await conexion.ExecuteAsync(query, parametros);
                    // The log entry takes its fields from the catalogues collection, or from the
                    // articles' parent catalogue when only articles came in.
                    catalogoArticulos = catalogos?.FirstOrDefault() ?? await (await db.GetCollectionFromType<Catalogo>()).AsQueryable().Where(c => c.NroCatalogo == articulos.FirstOrDefault().NroCatalogo).FirstOrDefaultAsync();
                    if (catalogoArticulos != null)
                        baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = catalogoArticulos.IdEntidad, tipo_entidad = catalogoArticulos.TipoEntidad, codigo_entidad = catalogoArticulos.CodigoEntidad };
                }

                if (conceptosPresupuesto != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    // "PlanZaltano" scopes by plan, any other non-null type by shipment, and a null
                    // type by the general entity code.
                    var query = $"UPDATE tipo_concepto_presupuesto SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE Id in (SELECT Id FROM tipo_concepto_presupuesto WHERE {(conceptosPresupuesto.FirstOrDefault().TipoEntidad == "PlanZaltano" ? "NroPlan = @Codigo" : (conceptosPresupuesto.FirstOrDefault().TipoEntidad != null ? "NroEmbarque = @Codigo" : "CodigoGeneralEntidad = @Codigo"))} AND Id NOT IN @Ids);";

                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, Codigo = conceptosPresupuesto.FirstOrDefault().CodigoEntidad, Ids = conceptosPresupuesto.Select(c => c.Id).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = conceptosPresupuesto.FirstOrDefault().IdEntidad, tipo_entidad = conceptosPresupuesto.FirstOrDefault().TipoEntidad, codigo_entidad = conceptosPresupuesto.FirstOrDefault().CodigoEntidad };
                }

                if (referenciasPresupuesto != null)
                {
                    var uuid = Guid.NewGuid().ToString();
                    var query = $"UPDATE tipo_referencia_presupuesto SET _uuid=@Uuid, protegido=0 , _last_update=null WHERE Id in (SELECT Id FROM tipo_referencia_presupuesto WHERE {(referenciasPresupuesto.FirstOrDefault().TipoEntidad == "PlanZaltano" ? "NroPlan = @Codigo" : (referenciasPresupuesto.FirstOrDefault().TipoEntidad != null ? "NroEmbarque = @Codigo" : "CodigoGeneralEntidad = @Codigo"))} AND Id NOT IN @Ids);";

                    cantidadBajas = await conexion.ExecuteAsync(query, new { Uuid = uuid, Codigo = referenciasPresupuesto.FirstOrDefault().CodigoEntidad, Ids = referenciasPresupuesto.Select(c => c.Id).ToList() });
                    baja = new Baja { _Id = uuid, DateTime = DateTime.UtcNow, nro_cliente_privenex = NroClientePrivenex, id_caratula = referenciasPresupuesto.FirstOrDefault().IdEntidad, tipo_entidad = referenciasPresupuesto.FirstOrDefault().TipoEntidad, codigo_entidad = referenciasPresupuesto.FirstOrDefault().CodigoEntidad };
                }

                // Written after all blocks, outside any transaction. A call with no non-null
                // collection still logs an empty Baja.
                await (await db.GetCollectionFromType<Baja>()).InsertOneAsync(baja);
                return cantidadBajas;
            };

            // The count of rows marked as removed decides below whether removal caches are
            // cleared.
            var resultado = await DBAction();

            if (caratulas != null)
            {
                // Ping comes before the background work is queued. The method returns without
                // waiting for the cache tasks.
                cache.PingAction("RegistrarCacheCaratulasOExpoPlan");
                // The last argument tells the cache whether any rows were marked as removed.
                Task.Factory.StartNew(async () => await cache.RegistrarCacheCaratulasOExpoPlan(caratulas.ToList(), UsuarioId, resultado > 0));

                if (resultado > 0)
                {
                    cache.PingAction("EliminarCachesCaratulasEditDocumentalesBorradas");
                    Task.Factory.StartNew(async () => await cache.EliminarCachesCaratulasEditDocumentalesBorradas(db, caratulas.Select(c => c.Id.ToString()).ToList()));
                }
            }
            else if (subitems != null)
            {
                cache.PingAction("RegistrarCacheCaratulasOExpoPlan");
                // Subitems are turned into declaration stubs and made distinct with
                // IdNroEntidadEquals, so each declaration is refreshed once.
                Task.Factory.StartNew(async () => await cache.RegistrarCacheCaratulasOExpoPlan(subitems.Select(s => new CaratulaZaltano() { CodigoEntidad = s.NroCaratula, Id = s.IdCaratula, TipoEntidad = TipoEntidadZaltano.Caratula }).Distinct(new IdNroEntidadEquals()).ToList(), UsuarioId, resultado > 0));

                if (resultado > 0)
                {
                    cache.PingAction("EliminarCachesCaratulasEditDocumentalesBorradas");
                    // Ids may repeat here, once per subitem of the same declaration.
                    Task.Factory.StartNew(async () => await cache.EliminarCachesCaratulasEditDocumentalesBorradas(db, subitems.Select(c => c.IdCaratula.ToString()).ToList()));
                }
            }
            else if (catalogos != null || articulos != null)
            {
                if (resultado > 0)
                {
                    cache.PingAction("EliminarCachesCaratulasEditDocumentalesBorradas");
                    // The ids are taken from the catalogues collection, or from the articles'
                    // parent catalogue when only articles came in.
                    var idsEntidad = catalogos?.Select(c => c.IdEntidad.ToString()).ToList() ?? (catalogoArticulos != null ? new List<string> { catalogoArticulos.IdEntidad.ToString() } : new List<string>());
                    Task.Factory.StartNew(async () => await cache.EliminarCachesCaratulasEditDocumentalesBorradas(db, idsEntidad));
                }
            }
        }
#endif
    }
}
