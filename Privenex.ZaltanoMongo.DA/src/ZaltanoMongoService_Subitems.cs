/*
 * Bulk edits to the subitems of one EmpresaId/Carpeta folder, plus listing, paging, upsert and
 * delete of carriers, all in the tenant collections chosen by NroClientePrivenex. The three
 * subitem methods follow one sequence inside a transaction: take the internal Caratula lock, load
 * the folder's subitems (only those in Ids when Ids has entries), write the changes, then remove
 * the caratula's built items with EliminarArmadoItems and set its Estado to Ninguno before
 * committing. Every change to the subitems therefore also clears what was built from them. The
 * carrier methods key existing records by CUIT.
 */
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Expressions;
using MongoDB.Bson;
using System.Text.RegularExpressions;
using System.Threading;
using MongoDB.Driver.Linq;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Gives subitems a shared Filler number per article code, counting from 1 in the order
        /// GroupBy first meets each code. For example, subitems with codes A, B, A form group A
        /// (both get Filler "1") and group B (Filler "2"). Returns (false, message) as soon as a
        /// group has a blank code, before the bulk write runs. On success it returns (true, "").
        /// </summary>
        public async Task<(bool,string)> EstablecerFillerPorCodigoArticulo(string EmpresaId, string Carpeta, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            return await db.RunWithTransactionAsync(async session =>
            {
                // If the lock is not obtained, an exception is thrown before any subitem is read
                // or written.
                if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken))
                    throw new UsuarioNoObtuvoLockException();

                // A null or empty Ids selects every subitem of the folder.
                var subitems = Ids != null && Ids.Any() ?
                    await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id)).ToListAsync(CancelToken) :
                    await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).ToListAsync(CancelToken);

                var updates = new List<WriteModel<Subitem>>();
                int i = 1;
                foreach (var grupo in subitems.GroupBy((s) => s.BuscarCodigoArticulo()))
                {
                    // A blank or whitespace key means BuscarCodigoArticulo found no code for those
                    // subitems, so the whole call is rejected rather than numbering only part of
                    // the folder.
                    if (string.IsNullOrWhiteSpace(grupo.Key))
                        return (false,  "Hay subitems sin codigo de articulo. Debe establecer el código del articulo seleccionandolo del catalogo o ingresandolo en los sufijos");
                    foreach (var subitem in grupo)
                    {
                        updates.Add(new UpdateOneModel<Subitem>(Builders<Subitem>.Filter.Where(s => s.Id == subitem.Id),
                            Builders<Subitem>.Update.Set(s => s.Filler, i.ToString())
                            .Set(s => s.ModificadoPor, UsuarioId)
                            .Set(s => s.NombreModificadoPor, NombreUsuario)
                            .Set(s => s.ModificadoEl, DateTime.Now)));
                    }
                    // The counter moves once per group, not once per subitem, so subitems with the
                    // same code share one Filler value.
                    i++;
                }

                // All the per-subitem updates go to the server in one bulk request.
                var resultado = await subitemsDb.BulkWriteAsync(session, updates, new BulkWriteOptions(), CancelToken);
                if (!resultado.IsAcknowledged)
                    throw new Exception($"Error al establecer filler por codigo de articulo en cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");

                var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                // FirstAsync throws when no caratula matches the folder, so the cleanup, the state
                // reset and the commit below do not run in that case.
                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken); ;
                // The built items are removed here, and the Estado reset follows, after the
                // fillers have been written.
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session,
                   c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                   Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno),
                     null,
                   CancelToken);
                await session.CommitTransactionAsync(CancelToken);

                return (true, "");
            }, CancelToken);
        }

        /// <summary>
        /// Same sequence as numbering by article code, but it groups by invoice number and never
        /// rejects input. A null NroFactura is treated as "", so subitems with a null or empty
        /// invoice number share one Filler. For example, invoices F1, null, F1, "" produce Filler
        /// "1" for both F1 subitems and Filler "2" for the other two.
        /// </summary>
        public async Task EstablecerFillerPorNroFactura(string EmpresaId, string Carpeta, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            await db.RunWithTransactionAsync(async session =>
            {
                if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken))
                    throw new UsuarioNoObtuvoLockException();

                var subitems = Ids != null && Ids.Any() ?
                   await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id)).ToListAsync(CancelToken) :
                   await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).ToListAsync(CancelToken);

                var updates = new List<WriteModel<Subitem>>();
                int i = 1;
                foreach (var grupo in subitems.GroupBy((s) => s.NroFactura ?? ""))
                {
                    foreach (var subitem in grupo)
                    {
                        updates.Add(new UpdateOneModel<Subitem>(Builders<Subitem>.Filter.Where(s => s.Id == subitem.Id),
                            Builders<Subitem>.Update.Set(s => s.Filler, i.ToString())
                            .Set(s => s.ModificadoPor, UsuarioId)
                            .Set(s => s.NombreModificadoPor, NombreUsuario)
                            .Set(s => s.ModificadoEl, DateTime.Now)));
                    }
                    i++;
                }

                var resultado = await subitemsDb.BulkWriteAsync(session, updates, new BulkWriteOptions(), CancelToken);
                if (!resultado.IsAcknowledged)
                    throw new Exception($"Error al establecer filler por nro factura en cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");

                var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken); ;
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session,
                 c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                 Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno),
                   null,
                 CancelToken);
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Rewrites the value of one suffix inside each selected subitem's Sufijos text and stores
        /// each subitem with a separate update inside the transaction. The suffix name is
        /// upper-cased, and the new value is cleaned by ValidadorSufijos and then upper-cased.
        /// </summary>
        public async Task EstablecerSufijoSubitems(string EmpresaId, string Carpeta, string Sufijo, string nuevoValor, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async session =>
            {
                if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken))
                    throw new UsuarioNoObtuvoLockException();

                var update = Builders<Subitem>.Update;

                var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
                var items = Ids != null && Ids.Any() ?
                    subitems.Find(s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id)).ToList() :
                    subitems.Find(s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).ToList();
                // Only upper-case occurrences of the suffix name in Sufijos match, because the
                // pattern is built from the upper-cased name.
                Sufijo = Sufijo.ToUpper();
                nuevoValor = ValidadorSufijos.ReemplazarCaracteresInvalidosSufijos(nuevoValor).ToUpper();
                foreach (var subitem in items)
                {
                    // The lazy group stops at the first closing parenthesis. For example, with
                    // Sufijo "col" and nuevoValor "azul", "COL(rojo)TAM(M)" becomes
                    // "COL(AZUL)TAM(M)". Every occurrence is replaced, and a subitem without the
                    // suffix keeps its text unchanged but is still written.
                    subitem.Sufijos = Regex.Replace(subitem.Sufijos, $@"{Sufijo}\((.*?)\)", m => $"{Sufijo}({nuevoValor})");
                    var actualizar = update.Set("Sufijos", subitem.Sufijos);
                    // new ObjectId throws when subitem.Id is not a 24-digit hex string. EmpresaId
                    // and Carpeta are repeated in the filter so the update is limited to the
                    // folder.
                    var filtro = Builders<Subitem>.Filter.And(
                        Builders<Subitem>.Filter.Eq("_id", new ObjectId(subitem.Id)),
                        Builders<Subitem>.Filter.Eq("EmpresaId", EmpresaId),
                        Builders<Subitem>.Filter.Eq("Carpeta", Carpeta));
                    var resultado = await subitems.UpdateOneAsync(session, filtro, actualizar, null);
                    if (!resultado.IsAcknowledged)
                        throw new Exception($"Error al establecer filler de subitems cliente privenex {NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
                }

                var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken); ;
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session,
                 c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                 Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno),
                   null,
                 CancelToken);
                await session.CommitTransactionAsync(CancelToken);

            }, CancelToken);
        }

        /// <summary>
        /// Returns every carrier in the tenant collection, with no filter or sort order.
        /// </summary>
        public async Task<List<Transportista>> GetTransportistas(CancellationToken CancelToken)
        {
            var transportistasDb = await db.GetCollectionClientePrivenex<Transportista>(NroClientePrivenex);

            return await transportistasDb.Find(_ => true).ToListAsync(CancelToken);
        }

        /// <summary>
        /// Returns one page of carriers sorted by Nombre, together with the number of carriers that
        /// match the search.
        /// </summary>
        public async Task<(List<Transportista>, int)> GetTransportistasPaginado(string Busqueda, int Desde, int Hasta, CancellationToken CancelToken)
        {
            var transportistasDb = await db.GetCollectionClientePrivenex<Transportista>(NroClientePrivenex);
            
            var query = transportistasDb.AsQueryable();
            
            if (!string.IsNullOrWhiteSpace(Busqueda))
            {
                // Upper-casing both sides makes the match a case-insensitive substring search on
                // Nombre.
                query = query.Where(v => v.Nombre.ToUpper().Contains(Busqueda.ToUpper()));
            }
            
            // The page bounds Desde and Hasta are handed to Paginado only after sorting, so pages
            // follow Nombre order.
            var items = await query.OrderBy(v => v.Nombre).Paginado(Desde, Hasta).ToListAsync(CancelToken);
            // The count runs on the filtered query without paging, so it gives the total number of
            // matches rather than the page size.
            var total = await query.CountAsync(CancelToken);
            
            return (items, total);
        }

        /// <summary>
        /// Inserts or replaces a carrier keyed by CUIT inside a transaction. The tenant number and
        /// the modification fields are always set from the current user.
        /// </summary>
        public async Task<Transportista> InsertTransportista(Transportista transportista, CancellationToken CancelToken)
        {
            var transportistasDb = await db.GetCollectionClientePrivenex<Transportista>(NroClientePrivenex);
            
            return await db.RunWithTransactionAsync(async session =>
            {
                var existente = await transportistasDb.Find(session, t => t.CUIT == transportista.CUIT).FirstOrDefaultAsync(CancelToken);
                
                transportista.NroClientePrivenex = NroClientePrivenex;
                transportista.ModificadoPor = UsuarioId;
                transportista.NombreModificadoPor = NombreUsuario;
                transportista.ModificadoEl = DateTime.Now;
                
                // When a carrier with this CUIT already exists, its creation fields are copied
                // over so the full replacement below does not overwrite them.
                if (existente != null)
                {
                    transportista.CreadoPor = existente.CreadoPor;
                    transportista.NombreCreadoPor = existente.NombreCreadoPor;
                    transportista.CreadoEl = existente.CreadoEl;
                    
                    // ReturnDocument.After makes the method return the stored document as it is
                    // after the replacement, instead of the object that was passed in.
                    var reemplazo = await transportistasDb.FindOneAndReplaceAsync(session, 
                        Builders<Transportista>.Filter.Where(t => t.CUIT == transportista.CUIT),
                        transportista,
                        new FindOneAndReplaceOptions<Transportista> { ReturnDocument = ReturnDocument.After },
                        CancelToken);
                    transportista = reemplazo;
                }
                else
                {
                    // A new CUIT gets creation fields from the current user and time, and the
                    // object passed in is the one returned.
                    transportista.CreadoPor = UsuarioId;
                    transportista.NombreCreadoPor = NombreUsuario;
                    transportista.CreadoEl = DateTime.Now;
                    
                    await transportistasDb.InsertOneAsync(session, transportista, new InsertOneOptions(), CancelToken);
                }
                
                await session.CommitTransactionAsync(CancelToken);
                
                return transportista;
            }, CancelToken); 
        }

        /// <summary>
        /// Deletes at most one carrier with the given CUIT. When no carrier matches, the server
        /// still acknowledges the delete, so no exception is thrown.
        /// </summary>
        public async Task DeleteTransportista(string CUIT, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async session =>
            {
                var transportistasDb = await db.GetCollectionClientePrivenex<Transportista>(NroClientePrivenex);
                var resultado = await transportistasDb.DeleteOneAsync(session, t => t.CUIT == CUIT, new DeleteOptions(), CancelToken);
                if (!resultado.IsAcknowledged)
                    throw new Exception($"Error al actualizar eliminar transportista con cuit {CUIT}de cliente privenex {NroClientePrivenex}");
                
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }
    }
}
