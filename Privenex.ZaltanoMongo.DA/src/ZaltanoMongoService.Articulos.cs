/*
 * Inserts or replaces, copies and deletes catalog articles in the collections of the current
 * Privenex client number, writing a BitacoraArticuloCatalogo audit entry for each change. Each
 * method gets its collections first, then does its reads and writes inside
 * db.RunWithTransactionAsync using the same session and commits explicitly inside the delegate.
 * Before touching data, a catalog lock is requested through ObtenerLockInterno; this is optional
 * for insert and delete, but copying always requests it. Audit and stamp fields come from the
 * service instance's UsuarioId, NombreUsuario and NroClientePrivenex.
 */
using Privenex.ZaltanoMongo.DA.Models;
using AutoMapper;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Upserts by the pair CodigoCatalogo and CodigoArticulo and returns the stored document.
        /// The passed object is modified in place: Sufijos, IdsIntervencion and the created and
        /// modified stamps change before it is written.
        /// </summary>
        public async Task<ArticuloCatalogo> InsertArticuloCatalogo(ArticuloCatalogo articulo, CancellationToken CancelToken, bool UsarLock=true, string UsuarioExterno = null, string PCExterno = null)
        {
            var articulos = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var intervenciones = await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex);
            var bitacoras = await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                // Skipped when UsarLock is false. If the lock is refused,
                // UsuarioNoObtuvoLockException is thrown before any read or write in this session.
                if (UsarLock && !await ObtenerLockInterno(null, articulo.CodigoCatalogo, null, TipoLock.Catalogo, CancelToken, false))
                    throw new UsuarioNoObtuvoLockException();

                // A null Sufijos stays null, and any other value is stored in upper case.
                articulo.Sufijos = articulo.Sufijos?.ToUpperInvariant();

                if (articulo.IdsIntervencion?.Any() == true)
                {
                    // Blank ids are removed first so they never reach the comparison with stored
                    // intervention ids.
                    articulo.IdsIntervencion.RemoveAll(i => string.IsNullOrWhiteSpace(i));

                    // Loads every intervention id of the client and drops the article's ids that
                    // are not among them. For example, ["A", " ", "X"] with stored ids {"A"}
                    // becomes ["A"].
                    var idsIntervenciones = await intervenciones.Find(session, _ => true).Project(i => i.Id).ToListAsync(CancelToken);

                    var idsIntervencionesInexistentesArt = articulo.IdsIntervencion.Except(idsIntervenciones).ToList();
                    foreach (var id in idsIntervencionesInexistentesArt)
                        articulo.IdsIntervencion.Remove(id);
                }

                // The stored version, if any, decides between an Alta and a Modificacion audit
                // entry, and supplies the creation fields kept below.
                var articuloActual = await articulos.Find(session, a => a.CodigoCatalogo == articulo.CodigoCatalogo && a.CodigoArticulo == articulo.CodigoArticulo).FirstOrDefaultAsync(CancelToken);

                BitacoraArticuloCatalogo bitacora;

                // A new article gets the current user and time as both creator and modifier, and
                // the external user and PC as both.
                if (articuloActual == null)
                {
                    articulo.CreadoPor = UsuarioId;
                    articulo.NombreCreadoPor = NombreUsuario;
                    articulo.CreadoEl = DateTime.Now;
                    articulo.ModificadoPor = UsuarioId;
                    articulo.NombreModificadoPor = NombreUsuario;
                    articulo.ModificadoEl = DateTime.Now;

                    articulo.CreadoPorExterno = UsuarioExterno;
                    articulo.PCCreadoPorExterno = PCExterno;
                    articulo.ModificadoPorExterno = UsuarioExterno;
                    articulo.PCModificadoPorExterno = PCExterno;

                    bitacora = BitacoraArticuloCatalogo.CrearBitacoraArticuloNuevo(articulo);
                    bitacora.Tipo = TipoABM.Alta;
                }
                else
                {
                    // The replacement overwrites the whole document, so creation fields are copied
                    // from the stored version to keep them from being lost.
                    articulo.CreadoPor = articuloActual.CreadoPor;
                    articulo.NombreCreadoPor = articuloActual.NombreCreadoPor;
                    articulo.CreadoEl = articuloActual.CreadoEl;

                    articulo.ModificadoPor = UsuarioId;
                    articulo.NombreModificadoPor = NombreUsuario;
                    articulo.ModificadoEl = DateTime.Now;

                    articulo.CreadoPorExterno = articuloActual.CreadoPorExterno;
                    articulo.PCCreadoPorExterno = articuloActual.PCCreadoPorExterno;
                    articulo.ModificadoPorExterno = UsuarioExterno;
                    articulo.PCModificadoPorExterno = PCExterno;

                    // The Modificacion entry is built from both the stored and the new article.
                    bitacora = BitacoraArticuloCatalogo.CrearBitacoraArticuloModificado(articuloActual, articulo);
                    bitacora.Tipo = TipoABM.Modificacion;
                }

                // Common audit fields, set the same way for Alta and Modificacion.
                bitacora.UsuarioId = UsuarioId;
                bitacora.NombreUsuario = NombreUsuario;
                bitacora.Fecha = DateTime.Now;
                bitacora.NroClientePrivenex = NroClientePrivenex;
                bitacora.CodigoCatalogo = articulo.CodigoCatalogo;
                bitacora.CodigoArticulo = articulo.CodigoArticulo;
                bitacora.UsuarioExterno = UsuarioExterno;
                bitacora.PCExterno = PCExterno;

                // Uses the same filter as the lookup above. IsUpsert creates the document when it
                // does not exist, and ReturnDocument.After makes the result the version just
                // written.
                var result = await articulos.FindOneAndReplaceAsync(session, Builders<ArticuloCatalogo>.Filter.Where(a => a.CodigoCatalogo == articulo.CodigoCatalogo && a.CodigoArticulo == articulo.CodigoArticulo), articulo, new FindOneAndReplaceOptions<ArticuloCatalogo, ArticuloCatalogo>() { IsUpsert = true, ReturnDocument = ReturnDocument.After }, CancelToken);

                // Written in the same session so that the article change and its audit entry are
                // committed together.
                await bitacoras.InsertOneAsync(session, bitacora, cancellationToken: CancelToken);

                await session.CommitTransactionAsync(CancelToken);
                return result;
            }, CancelToken);
        }

        /// <summary>
        /// Returns (false, message) when the source article is missing or the target already
        /// exists, and (true, null) after a successful copy. The lock is requested on the target
        /// catalog, using EmpresaId.
        /// </summary>
        public async Task<(bool Copio, string Detalle)> CopiarArticuloCatalogo(string EmpresaId, string CodigoCatalogo, string CodigoArticulo, string CodigoCatalogoCopia, string CodigoArticuloCopia, CancellationToken CancelToken)
        {
            var articulos = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var bitacoras = await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
           {
               if (!await ObtenerLockInterno(EmpresaId, CodigoCatalogoCopia, null, TipoLock.Catalogo, CancelToken, false))
                   throw new UsuarioNoObtuvoLockException();

               var articulo = await articulos.Find(session, a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == CodigoArticulo).FirstOrDefaultAsync(CancelToken);
               if (articulo == null)
                   return (false, $"El articulo {CodigoArticulo} del catalogo {CodigoCatalogo} no existe");

               // Only existence matters here, so AnyAsync is used instead of loading the document.
               var articuloExistente = await articulos.Find(session, a => a.CodigoCatalogo == CodigoCatalogoCopia && a.CodigoArticulo == CodigoArticuloCopia).AnyAsync(CancelToken);
               if (articuloExistente)
                   return (false, $"El articulo {CodigoArticuloCopia} del catalogo {CodigoCatalogoCopia} ya existe");

               // The copy gets the target keys and is then inserted as a new document.
               var copia = articulo.Copy();
               copia.CodigoCatalogo = CodigoCatalogoCopia;
               copia.CodigoArticulo = CodigoArticuloCopia;

               if (!string.IsNullOrWhiteSpace(copia.Sufijos))
               {
                   // Finds the first segment of the form AB(...)- or AI(...)- and replaces the
                   // text inside the parentheses (group 2) with the new article code, passed
                   // through ValidadorSufijos.ReemplazarCaracteresInvalidosSufijos. The pattern is
                   // case sensitive and runs before upper-casing, so it matches only upper-case
                   // markers.
                   var match = Regex.Match(copia.Sufijos, @"(AB|AI)\(([^)]+)\)-");
                   if (match.Success)
                       copia.Sufijos = copia.Sufijos.Replace(match.Groups[2].Index, match.Groups[2].Length, ValidadorSufijos.ReemplazarCaracteresInvalidosSufijos(CodigoArticuloCopia));

                   // Upper-casing after the substitution also applies to the article code that was
                   // inserted.
                   copia.Sufijos = copia.Sufijos.ToUpperInvariant();
               }

               // The copy is stamped as created and modified by the current user now, replacing
               // the source's stamps.
               copia.CreadoPor = UsuarioId;
               copia.NombreCreadoPor = NombreUsuario;
               copia.CreadoEl = DateTime.Now;
               copia.ModificadoPor = UsuarioId;
               copia.NombreModificadoPor = NombreUsuario;
               copia.ModificadoEl = DateTime.Now;

               var bitacora = BitacoraArticuloCatalogo.CrearBitacoraArticuloNuevo(copia);
               bitacora.Tipo = TipoABM.Alta;
               bitacora.UsuarioId = UsuarioId;
               bitacora.NombreUsuario = NombreUsuario;
               bitacora.Fecha = DateTime.Now;

               // A plain insert rather than an upsert, since the existence check above has already
               // ruled out a conflict.
               await articulos.InsertOneAsync(session, copia, cancellationToken: CancelToken);
               await bitacoras.InsertOneAsync(session, bitacora, cancellationToken: CancelToken);

               await session.CommitTransactionAsync(CancelToken);
               return (true, null);
           }, CancelToken);
        }

        /// <summary>
        /// Deleting an article that does not exist returns without writing an audit entry or
        /// committing.
        /// </summary>
        public async Task DeleteArticuloCatalogo(string CodigoCatalogo, string CodigoArticulo, CancellationToken CancelToken, bool UsarLock=true, string UsuarioExterno=null, string PCExterno=null)
        {
            var articulos = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var bitacoras = await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                if (UsarLock && !await ObtenerLockInterno(null, CodigoCatalogo, null, TipoLock.Catalogo, CancelToken, false))
                    throw new UsuarioNoObtuvoLockException();

                var articuloActual = await articulos.Find(session, a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == CodigoArticulo).FirstOrDefaultAsync(CancelToken);
                if (articuloActual == null)
                    return;


                // The Baja entry is built from the stored document, so the audit keeps the content
                // that is about to be deleted.
                var bitacora = BitacoraArticuloCatalogo.CrearBitacoraArticuloNuevo(articuloActual);
                bitacora.Tipo = TipoABM.Baja;
                bitacora.UsuarioId = UsuarioId;
                bitacora.NombreUsuario = NombreUsuario;
                bitacora.UsuarioExterno = UsuarioExterno;
                bitacora.PCExterno = PCExterno;
                bitacora.Fecha = DateTime.Now;

                // Here the audit entry is inserted before the delete; both are in the same
                // session.
                await bitacoras.InsertOneAsync(session, bitacora, cancellationToken: CancelToken);

                // Only the IsAcknowledged flag of the write is checked, not the deleted count. A
                // write that is not acknowledged throws a generic Exception.
                if (!(await articulos.DeleteOneAsync(session, a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == CodigoArticulo, null, CancelToken)).IsAcknowledged)
                    throw new Exception($"Error al eliminar articulo {CodigoArticulo} de catalogo {CodigoCatalogo} de cliente privenex {NroClientePrivenex}");

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// A null or empty list returns before any collection is fetched or a transaction is
        /// opened.
        /// </summary>
        public async Task DeleteVariosArticulosCatalogo(string CodigoCatalogo, IEnumerable<string> CodigosArticulo, CancellationToken CancelToken, bool UsarLock = true)
        {
            if (CodigosArticulo?.Any() != true)
                return;

            var articulos = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var bitacoras = await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                if (UsarLock && !await ObtenerLockInterno(null, CodigoCatalogo, null, TipoLock.Catalogo, CancelToken, false))
                    throw new UsuarioNoObtuvoLockException();

                // Loads all matching articles with a single query. The loop then walks the input
                // codes in order and skips codes that have no stored article. A code listed twice
                // yields two audit entries and two delete models; the second deletes nothing.
                var articulosActuales = await articulos.Find(session, a => a.CodigoCatalogo == CodigoCatalogo && CodigosArticulo.Contains(a.CodigoArticulo)).ToListAsync(CancelToken);

                var bitacorasNuevas = new List<BitacoraArticuloCatalogo>();
                var deleteModels = new List<WriteModel<ArticuloCatalogo>>();
                foreach (var CodigoArticulo in CodigosArticulo)
                {
                    var articuloActual = articulosActuales.FirstOrDefault(a => a.CodigoArticulo == CodigoArticulo);

                    if (articuloActual != null)
                    {
                        var bitacora = BitacoraArticuloCatalogo.CrearBitacoraArticuloNuevo(articuloActual);
                        bitacora.Tipo = TipoABM.Baja;
                        bitacora.UsuarioId = UsuarioId;
                        bitacora.NombreUsuario = NombreUsuario;
                        bitacora.Fecha = DateTime.Now;

                        bitacorasNuevas.Add(bitacora);

                        deleteModels.Add(new DeleteOneModel<ArticuloCatalogo>(Builders<ArticuloCatalogo>.Filter.Where(a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == CodigoArticulo)));
                    }
                }

                // When no code matched, nothing is written and no commit is made.
                if (deleteModels.Any())
                {
                    // IsOrdered = false lets the server apply the deletes in any order without
                    // stopping at the first failed one.
                    var resultDelete = await articulos.BulkWriteAsync(session, deleteModels, new BulkWriteOptions() { IsOrdered = false }, CancelToken);
                    if(!resultDelete.IsAcknowledged)
                    {
                        throw new Exception($"Error al eliminar articulos de catalogo {CodigoCatalogo} de cliente privenex {NroClientePrivenex}");
                    }

                    // Audit entries are inserted only after the bulk delete has been acknowledged,
                    // and both are committed together.
                    await bitacoras.InsertManyAsync(session, bitacorasNuevas, cancellationToken: CancelToken);

                    await session.CommitTransactionAsync(CancelToken);
                }
            }, CancelToken);
        }


    }
}
