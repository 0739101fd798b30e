/*
 * Writes and removes Despachante documents keyed by CUIT in the collection that db returns for
 * NroClientePrivenex. Both methods run inside db.RunWithTransactionAsync. Each first requires
 * ObtenerLockInterno to succeed for the CUIT with TipoLock.Despachante, then writes on that
 * session and commits explicitly before returning. Saving keeps the creation audit fields of an
 * existing record and stamps the modification fields from UsuarioId and NombreUsuario. Deleting
 * also removes the Lock documents of that type named by the CUIT.
 */
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        public async Task<Despachante> InsertDespachante(Despachante despachante, string EmpresaId, CancellationToken CancelToken)
        {
            var despachantes = await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex);

            var despachante_Result = await db.RunWithTransactionAsync(async session =>
            {
                // The lock is requested before any read or write, so a refused lock ends the
                // operation through the exception with nothing written.
                if (!await ObtenerLockInterno(EmpresaId, despachante.CUIT, null, TipoLock.Despachante, CancelToken))
                { throw new UsuarioNoObtuvoLockException(); }
                
                // An existing document with the same CUIT decides between replace and insert; it
                // is read on the session so the decision uses the transaction's view.
                var viejo = await despachantes
                    .Find(session, d => d.CUIT == despachante.CUIT)
                    .FirstOrDefaultAsync(CancelToken);

                // Modification stamps are set before the branch, so both the replace and the
                // insert paths carry them.
                despachante.ModificadoPor = UsuarioId;
                despachante.NombreModificadoPor = NombreUsuario;
                despachante.ModificadoEl = DateTime.Now;

                despachante.NroClientePrivenex = NroClientePrivenex;

                if (viejo != null)
                {
                    // Creation fields come from the stored record, so a replace keeps the original
                    // creator and creation time instead of whatever the caller sent.
                    despachante.CreadoPor = viejo.CreadoPor;
                    despachante.NombreCreadoPor = viejo.NombreCreadoPor;
                    despachante.CreadoEl = viejo.CreadoEl;
                    
                    // ReturnDocument.After makes the method return the document as stored after
                    // the replace, in place of the caller's instance.
                    despachante = await despachantes.FindOneAndReplaceAsync(session, Builders<Despachante>.Filter.Where(d => d.CUIT == despachante.CUIT), despachante,
                        new FindOneAndReplaceOptions<Despachante, Despachante>
                        {
                            ReturnDocument = ReturnDocument.After,
                        }, CancelToken);

                }
                else
                {
                    despachante.CreadoPor = UsuarioId;
                    despachante.NombreCreadoPor = NombreUsuario;
                    despachante.CreadoEl = DateTime.Now;

                    await despachantes.InsertOneAsync(session, despachante, null, CancelToken);
                }

                // The commit is explicit inside the callback, and the value the callback returns
                // becomes the method's result.
                await session.CommitTransactionAsync(CancelToken);
                return despachante;
            }, CancelToken);

            return despachante_Result;
        }

        public async Task DeleteDespachante(string Cuit, string EmpresaId, CancellationToken CancelToken)
        {
            
            var despachantes = await db.GetCollectionClientePrivenex<Despachante>(NroClientePrivenex);
            
            var candados = await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                if (!await ObtenerLockInterno(EmpresaId, Cuit, null, TipoLock.Despachante, CancelToken))
                { throw new UsuarioNoObtuvoLockException(); }

                var result = await despachantes.DeleteOneAsync(session, d => d.CUIT == Cuit, null, CancelToken);

                // Only acknowledgement is checked, so a CUIT with no matching document still
                // reaches the lock cleanup and the commit.
                if (!result.IsAcknowledged)
                {
                    throw new Exception($"Error eliminando despachante {Cuit} de cliente privenex {NroClientePrivenex}");
                }

                // Every Despachante lock for this CUIT is removed in the same transaction,
                // including the one just obtained, so no lock outlives the deleted record.
                var resultLock = await candados.DeleteManyAsync(session, c => c.Tipo == TipoLock.Despachante && c.Nombre == Cuit, null, CancelToken);

                if (!resultLock.IsAcknowledged)
                {
                    throw new Exception($"Error eliminando despachante {Cuit} de cliente privenex {NroClientePrivenex}");
                }

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

    }
}
