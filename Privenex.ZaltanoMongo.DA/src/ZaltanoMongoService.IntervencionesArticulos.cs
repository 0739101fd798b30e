/*
 * Manages customs interventions linked to catalogue articles, replaces NCM codes across a
 * catalogue, and looks up customs brokers, always using the collections of the current
 * NroClientePrivenex. Adding or removing an intervention on articles first takes the catalogue
 * lock. It then runs a transaction that selects articles by catalogue and optional filters, writes
 * full-document replacements built from copies, and inserts one audit record per changed article.
 * Saving or deleting an intervention writes a BitacoraIntervencion in the same transaction as the
 * change, and deletion is refused while any article still references the id. Each write path
 * commits explicitly inside its RunWithTransactionAsync callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        #region Intervenciones de aduanas
        /// <summary>
        /// Adds IdIntervencion to every matching article of the catalogue that lacks it, replacing
        /// each changed article and logging it.
        /// </summary>
        public async Task AgregarIntervencionArticulosCatalogo(string EmpresaId, string CodigoCatalogo, string IdIntervencion, string Ncm, string CodigoPaisOrigen, string CodigoUnidadDeclarada, CancellationToken cancellationToken)
        {
            // The lock is requested before the transaction opens, so a false result throws
            // UsuarioNoObtuvoLockException before any read or write.
            if (!await ObtenerLockInterno(EmpresaId, CodigoCatalogo, null, TipoLock.Catalogo, cancellationToken, false))
                throw new UsuarioNoObtuvoLockException();

            await db.RunWithTransactionAsync(async session =>
            {
                var articulosDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
                // Blank or whitespace filter arguments add no condition. For example, Ncm "  "
                // with a non-empty CodigoPaisOrigen selects by catalogue and origin only, and all
                // three blank select the whole catalogue.
                var q = articulosDb.AsQueryable(session).Where(a => a.CodigoCatalogo == CodigoCatalogo);
                if (!string.IsNullOrWhiteSpace(Ncm))
                    q = q.Where(a => a.Ncm == Ncm);

                if (!string.IsNullOrWhiteSpace(CodigoPaisOrigen))
                    q = q.Where(a => a.CodigoPaisOrigen == CodigoPaisOrigen);

                if (!string.IsNullOrWhiteSpace(CodigoUnidadDeclarada))
                    q = q.Where(a => a.CodigoUnidadDeclarada == CodigoUnidadDeclarada);

                var articulos = await q.ToListAsync(cancellationToken);
                // With no matches the callback returns before any write, and the commit below is
                // not reached.
                if (!articulos.Any()) return;

                var bitacorasDb = await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex);

                var bitacorasNuevas = new List<BitacoraArticuloCatalogo>();
                var bulkUpdate = new List<WriteModel<ArticuloCatalogo>>();
                // One timestamp is shared by all audit records of this call, while ModificadoEl
                // below reads the clock again for each article.
                var ahora = DateTime.Now;
                foreach (var articulo in articulos)
                {
                    // The loaded article and its edited copy are both handed to
                    // CrearBitacoraArticuloModificado, which receives the before and after states.
                    var articuloNuevo = articulo.Copy();
                    if(articuloNuevo.IdsIntervencion == null)
                    {
                        articuloNuevo.IdsIntervencion = new List<string>() { IdIntervencion };
                    }
                    else
                    {
                        // Articles that already hold the id get no replacement and no audit
                        // record. If every article is skipped, nothing is written.
                        if (articuloNuevo.IdsIntervencion.Contains(IdIntervencion))
                            continue;

                        articuloNuevo.IdsIntervencion.Add(IdIntervencion);
                    }
                    articuloNuevo.ModificadoPor = UsuarioId;
                    articuloNuevo.NombreModificadoPor = NombreUsuario;
                    articuloNuevo.ModificadoEl = DateTime.Now;

                    // The filter keys on catalogue plus article code, and ReplaceOne writes the
                    // whole copied document, not just the IdsIntervencion list.
                    bulkUpdate.Add(new ReplaceOneModel<ArticuloCatalogo>(Builders<ArticuloCatalogo>.Filter.Where(a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == articulo.CodigoArticulo), articuloNuevo)); //Agrega el Id intervencion al articulo

                    var bitacoraNueva = BitacoraArticuloCatalogo.CrearBitacoraArticuloModificado(articulo, articuloNuevo);
                    bitacoraNueva.Tipo = TipoABM.Modificacion;
                    bitacoraNueva.UsuarioId = UsuarioId;
                    bitacoraNueva.NombreUsuario = NombreUsuario;
                    bitacoraNueva.Fecha = ahora;
                    bitacoraNueva.NroClientePrivenex = articulo.NroClientePrivenex;
                    bitacoraNueva.CodigoCatalogo = articulo.CodigoCatalogo;
                    bitacoraNueva.CodigoArticulo = articulo.CodigoArticulo;

                    bitacorasNuevas.Add(bitacoraNueva);
                }

                // bulkUpdate and bitacorasNuevas grow together, one entry each per changed
                // article, so the guard covers both writes.
                if (bulkUpdate.Any())
                {
                    await articulosDb.BulkWriteAsync(session, bulkUpdate, null, cancellationToken);
                    await bitacorasDb.InsertManyAsync(session, bitacorasNuevas, null, cancellationToken);
                }
                await session.CommitTransactionAsync(cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Removes IdIntervencion from matching articles; the lock, filters and write pattern
        /// mirror AgregarIntervencionArticulosCatalogo.
        /// </summary>
        public async Task EliminarIntervencionArticulosCatalogo(string EmpresaId, string CodigoCatalogo, string IdIntervencion, string Ncm, string CodigoPaisOrigen, string CodigoUnidadDeclarada, CancellationToken cancellationToken)
        {
            if (!await ObtenerLockInterno(EmpresaId, CodigoCatalogo, null, TipoLock.Catalogo, cancellationToken, false))
                throw new UsuarioNoObtuvoLockException();

            await db.RunWithTransactionAsync(async session =>
            {
                var articulosDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
                var q = articulosDb.AsQueryable(session).Where(a => a.CodigoCatalogo == CodigoCatalogo);
                if (!string.IsNullOrWhiteSpace(Ncm))
                    q = q.Where(a => a.Ncm == Ncm);

                if (!string.IsNullOrWhiteSpace(CodigoPaisOrigen))
                    q = q.Where(a => a.CodigoPaisOrigen == CodigoPaisOrigen);

                if (!string.IsNullOrWhiteSpace(CodigoUnidadDeclarada))
                    q = q.Where(a => a.CodigoUnidadDeclarada == CodigoUnidadDeclarada);

                var articulos = await q.ToListAsync(cancellationToken);
                if (!articulos.Any()) return;

                var bitacorasDb = await db.GetCollectionClientePrivenex<BitacoraArticuloCatalogo>(NroClientePrivenex);

                var bitacorasNuevas = new List<BitacoraArticuloCatalogo>();
                var bulkUpdate = new List<WriteModel<ArticuloCatalogo>>();
                var ahora = DateTime.Now;
                foreach (var articulo in articulos)
                {
                    var articuloNuevo = articulo.Copy();
                    // Only articles whose list contains the id are changed and logged; articles
                    // with a null list are left untouched.
                    if (articuloNuevo.IdsIntervencion != null && articuloNuevo.IdsIntervencion.Contains(IdIntervencion))
                    {
                        articuloNuevo.IdsIntervencion.Remove(IdIntervencion);
                        articuloNuevo.ModificadoPor = UsuarioId;
                        articuloNuevo.NombreModificadoPor = NombreUsuario;
                        articuloNuevo.ModificadoEl = DateTime.Now;

                        bulkUpdate.Add(new ReplaceOneModel<ArticuloCatalogo>(Builders<ArticuloCatalogo>.Filter.Where(a => a.CodigoCatalogo == CodigoCatalogo && a.CodigoArticulo == articulo.CodigoArticulo), articuloNuevo)); //Quita el Id intervencion al articulo

                        var bitacoraNueva = BitacoraArticuloCatalogo.CrearBitacoraArticuloModificado(articulo, articuloNuevo);
                        bitacoraNueva.Tipo = TipoABM.Modificacion;
                        bitacoraNueva.UsuarioId = UsuarioId;
                        bitacoraNueva.NombreUsuario = NombreUsuario;
                        bitacoraNueva.Fecha = ahora;
                        bitacoraNueva.NroClientePrivenex = articulo.NroClientePrivenex;
                        bitacoraNueva.CodigoCatalogo = articulo.CodigoCatalogo;
                        bitacoraNueva.CodigoArticulo = articulo.CodigoArticulo;

                        bitacorasNuevas.Add(bitacoraNueva);
                    }
                }

                if (bulkUpdate.Any())
                {
                    await articulosDb.BulkWriteAsync(session, bulkUpdate, null, cancellationToken);
                    await bitacorasDb.InsertManyAsync(session, bitacorasNuevas, null, cancellationToken);
                }
                await session.CommitTransactionAsync(cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns every intervention document in the client's collection, or an empty list when
        /// there are none.
        /// </summary>
        public async Task<List<Intervencion>> SelectIntervencion(System.Threading.CancellationToken cancellation)
        {
            var intervenciones = await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex);
            return await intervenciones.Find(_ => true).ToListAsync(cancellation);
        }

        /// <summary>
        /// Saves an intervention as new or updated depending on whether it carries an Id, logging
        /// an Alta or Modificacion entry.
        /// </summary>
        public async Task<Intervencion> InsertIntervencion(Intervencion intervencion, System.Threading.CancellationToken cancellation)
        {
            // The client number is stamped onto the intervention before saving, whatever value the
            // caller passed.
            intervencion.NroClientePrivenex = NroClientePrivenex;
            var intervenciones = await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex);
            var bitacoras = await db.GetCollectionClientePrivenex<BitacoraIntervencion>(NroClientePrivenex);

            var bitacora = new BitacoraIntervencion() { NroClientePrivenex = NroClientePrivenex, Descripcion = intervencion.Descripcion, Fecha = DateTime.Now };
            // A blank Id gets a freshly generated ObjectId string and counts as an Alta. A
            // non-blank Id is treated as a Modificacion even if no document with it exists yet.
            if (string.IsNullOrWhiteSpace(intervencion.Id))
            {
                intervencion.Id = MongoDB.Bson.ObjectId.GenerateNewId().ToString();
                bitacora.Tipo = TipoABM.Alta;
            }
            else
            {
                bitacora.Tipo = TipoABM.Modificacion;
            }

            // Set after the possible generation above, so the audit record points at the final Id.
            bitacora.IdIntervencion = intervencion.Id;

            return await db.RunWithTransactionAsync(async session =>
             {
                 // The audit insert and the upsert share the session, so both are committed
                 // together.
                 await bitacoras.InsertOneAsync(session, bitacora, null, cancellation);
                 // The value returned by UpsertAsync replaces the local instance and is what the
                 // caller receives.
                 intervencion = await intervenciones.UpsertAsync(session, i => i.Id == intervencion.Id, intervencion, cancellation);

                 await session.CommitTransactionAsync(cancellation);
                 return intervencion;

             }, cancellation);
        }

        /// <summary>
        /// Returns false without deleting when any article of the client still lists the Id, and
        /// true after deletion.
        /// </summary>
        public async Task<bool> DeleteIntervencion(string Id, System.Threading.CancellationToken cancellation)
        {
            var intervenciones = await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex);
            var articulos = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            var bitacoras = await db.GetCollectionClientePrivenex<BitacoraIntervencion>(NroClientePrivenex);
            return await db.RunWithTransactionAsync(async session =>
            {

                // Matches any article whose IdsIntervencion array contains the Id; the check runs
                // inside the session, before the audit insert.
                var usada = await articulos.Find(session, a => a.IdsIntervencion.Contains(Id)).AnyAsync();
                if (usada)
                    return false;

                // The Baja record is written before the delete, within the same transaction.
                var bitacora = new BitacoraIntervencion() { NroClientePrivenex = NroClientePrivenex, IdIntervencion = Id, Fecha = DateTime.Now, Tipo = TipoABM.Baja };
                await bitacoras.InsertOneAsync(session, bitacora, null, cancellation);


                var resultado = await intervenciones.DeleteOneAsync(session, i => i.Id == Id, cancellationToken: cancellation);
                // Only an unacknowledged write throws. A delete that matches no document is still
                // acknowledged, so an unknown Id returns true and leaves a Baja record.
                if (!resultado.IsAcknowledged)
                {
                    throw new Exception($"Hubo un error al eliminar intervencion {Id} del cliente privenex {NroClientePrivenex}");
                }

                await session.CommitTransactionAsync();
                return true;
            }, cancellation);
        }
        #endregion Intervenciones de aduanas
        #region NCM
        /// <summary>
        /// Returns false when NcmNuevo fails validation. Otherwise it rewrites the NCM of every
        /// article in the catalogue carrying NcmViejo.
        /// </summary>
        public async Task<bool> ReemplazarNcmArticulosCatalogo(string EmpresaId, string CodigoCatalogo, string NcmViejo, string NcmNuevo, CancellationToken CancelToken)
        {
            return await db.RunWithTransactionAsync<bool>(async session =>
            {
                // Validation runs before the lock, so an invalid NCM returns false without
                // requesting the lock or writing anything.
                var ncm = await ValidarNCM(NcmNuevo, CancelToken);
                if (ncm == null)
                    return false;

                // Here the lock is requested inside the transaction callback, after validation,
                // unlike the intervention methods.
                if (!await ObtenerLockInterno(EmpresaId, CodigoCatalogo, null, TipoLock.Catalogo, CancelToken, false))
                    throw new UsuarioNoObtuvoLockException();

                var articulosDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
                // One UpdateMany sets the new NCM and modification fields on all matches. No
                // per-article audit records are written by this path.
                var resultado = await articulosDb.UpdateManyAsync(session, s => s.CodigoCatalogo == CodigoCatalogo && s.Ncm == NcmViejo,
                                       Builders<ArticuloCatalogo>.Update
                                       .Set(s => s.Ncm, NcmNuevo)
                                       .Set(s => s.ModificadoPor, UsuarioId)
                                       .Set(s => s.NombreModificadoPor, NombreUsuario)
                                       .Set(s => s.ModificadoEl, DateTime.Now), cancellationToken: CancelToken);

                // Zero matched articles still gives an acknowledged result, so the method returns
                // true even when nothing carried NcmViejo.
                if (!resultado.IsAcknowledged)
                {
                    throw new Exception($"Error al establecer ncm de articulos cliente privenex {NroClientePrivenex} catalogo {CodigoCatalogo}");
                }
                await session.CommitTransactionAsync(CancelToken);
                return true;
            }, CancelToken);

        }
        #endregion NCM
        #region Despachantes
        /// <summary>
        /// Select todos
        /// </summary>
        /// <returns>lista de despachantes (vacia si no exite ninguno)</returns>
        public Task<List<Despachante>> SelectDespachantes(CancellationToken CancelToken)
        {
            // Passing null makes the search overload skip its filter and return all brokers.
            return SelectDespachantes(null, CancelToken);
        }

        /// <summary>
        /// Select con buqueda
        /// </summary>
        /// <param name="Busqueda">busqueda por CUIT o Razon social</param>
        public async Task<List<Despachante>> SelectDespachantes(string Busqueda, CancellationToken CancelToken)
        {
            // Reads outside any session; an empty or whitespace search returns the full
            // collection.
            var despachantes = await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex);
            var q = despachantes.AsQueryable();

            if (!string.IsNullOrWhiteSpace(Busqueda))
            {
                // Trimming means " 3071 " searches for "3071".
                Busqueda = Busqueda.Trim();
                // CUIT is matched by prefix and case-sensitively. Nombre is matched anywhere in
                // the text, ignoring case, by upper-casing both sides, so "perez" finds "PEREZ
                // SA".
                q = q.Where(d => d.CUIT.StartsWith(Busqueda) || d.Nombre.ToUpper().Contains(Busqueda.ToUpper()));
            }

            return await q.ToListAsync(CancelToken);
        }

        public async Task<Despachante> SelectDespachante(string Cuit, CancellationToken CancelToken)
        {
            var despachantes = await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex);
            // Exact CUIT match; yields the first document found or null when none matches.
            return await despachantes.Find(i => i.CUIT == Cuit).FirstOrDefaultAsync(CancelToken);
        }
        #endregion Despachantes
    }
}
