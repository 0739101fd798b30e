/*
 * Reads and saves Importador documents in the collection that db returns for NroClientePrivenex.
 * The select methods return all records, a filtered and ordered page with the filter's total
 * count, or a single match by CUIT or Id, which is null when nothing matches. InsertImportador
 * acts as an upsert keyed on Id inside a transaction. It locks records that already carry an Id,
 * gives new ones an ObjectId string, enforces CUIT uniqueness and keeps creation audit fields on
 * replace. It then commits before returning.
 */
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        public async Task<List<Importador>> SelectImportadores(CancellationToken CancelToken)
        {
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);

            return await importadores.Find(_ => true).ToListAsync(CancelToken);
        }

        public async Task<(List<Importador>, int)> SelectImportadoresPaginado(string Busqueda, int Desde, int Hasta, CancellationToken CancelToken)
        {
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);

            var query = importadores.AsQueryable();

            if (!string.IsNullOrWhiteSpace(Busqueda))
            {
                // Matches a CUIT prefix or a case-insensitive substring of Nombre. For example,
                // "20" matches CUIT "20123" and the name "Lote 20". A blank or whitespace Busqueda
                // applies no filter.
                query = query.Where(i => i.CUIT.StartsWith(Busqueda) || i.Nombre.ToUpper().Contains(Busqueda.ToUpper()));
            }

            // Ordering by Nombre before paging gives each Desde and Hasta window a consistent
            // position in the list.
            var Resultado = await query.OrderBy(i => i.Nombre).Paginado(Desde, Hasta).ToListAsync(CancelToken);

            // The count runs on the filtered query without the ordering or paging, so it reports
            // all matches, for example 57 when the page holds 10.
            int TotalRegistros = await query.CountAsync(CancelToken);

            return (Resultado, TotalRegistros);
        }

        public async Task<Importador> SelectImportador(string Cuit,CancellationToken CancelToken)
        {
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);

            return await importadores.Find(i => i.CUIT == Cuit).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<Importador> SelectImportadorPorId(string Id, CancellationToken CancelToken)
        {
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);

            return await importadores.Find(i => i.Id == Id).FirstOrDefaultAsync(CancelToken);
        }
       
        /// <summary>
        /// Returns (true, null, saved importer) on success, or (false, message, null) when a new
        /// importer, or an update that changes CUIT, repeats an existing CUIT.
        /// </summary>
        public async Task<(bool, string,Importador)> InsertImportador(Importador importador,string EmpresaId, CancellationToken CancelToken)
        {
            var importadores = await db.GetCollectionClientePrivenex<Importador>(NroClientePrivenex);

            var Result = await db.RunWithTransactionAsync(async session =>
            {
                // Only a request that already carries an Id is locked; a new importer has no Id
                // yet, so no lock is requested for it.
                if (!string.IsNullOrWhiteSpace(importador.Id))
                {
                    if (!await ObtenerLockInterno(EmpresaId, importador.Id, null, TipoLock.Importador, CancelToken))
                    { throw new UsuarioNoObtuvoLockException(); }
                }

                importador.NroClientePrivenex = NroClientePrivenex;
                // ??= fills only a null Id with a new ObjectId string, so a new importer has its
                // key before the lookup below.
                importador.Id ??= MongoDB.Bson.ObjectId.GenerateNewId().ToString();
                // Blank or whitespace addresses are dropped from the list, and a null list stays
                // null.
                importador.DomiciliosEstampillado = importador.DomiciliosEstampillado?.Where(d => !string.IsNullOrWhiteSpace(d))?.ToList();                

                // A lookup by Id on the session decides insert versus replace; a freshly generated
                // Id finds nothing and takes the insert branch.
                var importadorViejo = await importadores.Find(session, i => i.Id == importador.Id).FirstOrDefaultAsync(CancelToken);


                if (importadorViejo == null)
                {
                    // CUIT uniqueness is checked on insert, and on replace when CUIT changes.
                    if (await importadores.Find(session, i => i.CUIT == importador.CUIT).AnyAsync(CancelToken))
                    {
                        // This early return happens before any write and skips the commit, so the
                        // duplicate CUIT leaves the collection unchanged.
                        return (false, "Ya existe el importador con cuit " + importador.CUIT,null);
                    }


                    importador.CreadoPor = UsuarioId;
                    importador.NombreCreadoPor = NombreUsuario;
                    importador.CreadoEl = DateTime.Now;

                    importador.ModificadoPor = UsuarioId;
                    importador.NombreModificadoPor = NombreUsuario;
                    importador.ModificadoEl = DateTime.Now;
                    await importadores.InsertOneAsync(session,importador, null, CancelToken);
                }
                else
                {
                    // On update, uniqueness is checked only when the CUIT differs from the stored
                    // one, and the record itself is excluded by Id.
                    if (importador.CUIT != importadorViejo.CUIT
                        && await importadores.Find(session, i => i.CUIT == importador.CUIT && i.Id != importador.Id).AnyAsync(CancelToken))
                    {
                        return (false, "Ya existe el importador con cuit " + importador.CUIT, null);
                    }

                    importador.CreadoPor = importadorViejo.CreadoPor;
                    importador.NombreCreadoPor = importadorViejo.NombreCreadoPor;
                    importador.CreadoEl = importadorViejo.CreadoEl;

                    importador.ModificadoPor = UsuarioId;
                    importador.NombreModificadoPor = NombreUsuario;
                    importador.ModificadoEl = DateTime.Now;
                    // IsUpsert is false, so the replace only touches the document found above by
                    // Id and never creates one.
                    await importadores.ReplaceOneAsync(session, i => i.Id == importador.Id, importador, new ReplaceOptions
                    {
                        IsUpsert = false
                    }, CancelToken);
                }

                await session.CommitTransactionAsync(CancelToken);

                // The cast gives the null message the string type, so this return matches the
                // tuple type of the failure returns.
                return (true, (string)null, importador);
            }, CancelToken);

            return Result;
        }


    }
}
