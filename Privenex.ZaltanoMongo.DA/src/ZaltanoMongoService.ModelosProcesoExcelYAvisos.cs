/*
 * Stores and reads, for the current privenex client, Excel import folders with their rows and
 * locks, saved Excel import models, notice texts and the notices that use them. Every method first
 * resolves its collection through db.GetCollectionClientePrivenex with NroClientePrivenex.
 * Operations that read or write several collections run inside db.RunWithTransactionAsync and
 * commit only as the last step of the callback. Each notice keeps its own copy of its text and of
 * its type name. InsertAviso fills these copies on save, and InsertTextoAviso refreshes the text
 * copies whenever a text is saved.
 */
using Privenex.Util.Ale;
using Privenex.ZaltanoMongo.DA.Models;
using AutoMapper;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Core.Clusters;
using MongoDB.Driver.Core.Events;
using MongoDB.Driver.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        #region CaratulaProcesoExcel
        /// <summary>
        /// Deletes an Excel import folder with its rows and locks for the current privenex client. A
        /// folder with no rows or header still succeeds.
        /// </summary>
        public async Task DeleteCaratulaProcesoExcel(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            // The lock is taken first, then rows, header and lock records are deleted in the same
            // session. The commit is reached only after all three deletes are acknowledged, so any
            // exception thrown in this callback skips it.
            await db.RunWithTransactionAsync(async session =>
            {
                // Without the lock on this folder, the method stops before any delete runs.
                if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.CaratulaProcesoExcel, CancelToken, true))
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                // DeleteMany reports an acknowledged result even when nothing matched, so
                // IsAcknowledged fails only on an unacknowledged write, not on an absent folder.
                var articulosTask = await (await db.GetCollectionClientePrivenex<ArticuloProcesoExcel>(NroClientePrivenex))
                    .DeleteManyAsync(session, a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!articulosTask.IsAcknowledged)
                {
                    throw new Exception($"Hubo un error al borrar los articulos excel de la carpeta {Carpeta} de la empresa {EmpresaId} del cliente privenex {NroClientePrivenex}");
                }
                var caratulaTask = await (await db.GetCollectionClientePrivenex<CaratulaProcesoExcel>(NroClientePrivenex))
                    .DeleteOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, cancellationToken: CancelToken);
                if (!caratulaTask.IsAcknowledged)
                {
                    throw new Exception($"Hubo un error al borrar la caratula excel con carpeta {Carpeta} de la empresa {EmpresaId} del cliente privenex {NroClientePrivenex}");
                }
                // Lock records are matched by Nombre equal to the folder name and by the header
                // lock type, together with the company.
                var lockTask = await (await db.GetCollectionClientePrivenex<Lock>(NroClientePrivenex))
                    .DeleteManyAsync(session, c => c.EmpresaId == EmpresaId && c.Nombre == Carpeta && c.Tipo == TipoLock.CaratulaProcesoExcel, cancellationToken: CancelToken);
                if (!lockTask.IsAcknowledged)
                {
                    throw new Exception($"Hubo un error al borrar la caratula excel con carpeta {Carpeta} de la empresa {EmpresaId} del cliente privenex {NroClientePrivenex}");
                }

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }
        /// <summary>
        /// Removes at most one model by company and name. A missing model is acknowledged with
        /// nothing deleted, so it does not throw.
        /// </summary>
        public async Task DeleteModeloProcesoExcel(string EmpresaId, string Nombre, CancellationToken CancelToken)
        {
            var modeloTask = await (await db.GetCollectionClientePrivenex<ModeloProcesoExcel>(NroClientePrivenex))
                .DeleteOneAsync(m => m.EmpresaId == EmpresaId && m.Nombre == Nombre, CancelToken);
            if (!modeloTask.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar modelo {Nombre} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
            }
        }
        /// <summary>
        /// Saves by company and name. FindOneAndReplace with IsUpsert inserts when no model matches
        /// and otherwise overwrites the whole stored document, including the creation fields set
        /// here, so they describe the latest save.
        /// </summary>
        public async Task InsertModeloProcesoExcel(ModeloProcesoExcel modelo, CancellationToken CancelToken)
        {
            modelo.NroClientePrivenex = NroClientePrivenex;
            modelo.CreadoPor = UsuarioId;
            modelo.NombreCreadoPor = NombreUsuario;
            modelo.CreadoEl = DateTime.Now;
            await (await db.GetCollectionClientePrivenex<ModeloProcesoExcel>(NroClientePrivenex)).FindOneAndReplaceAsync(Builders<ModeloProcesoExcel>.Filter.Where(m => m.EmpresaId == modelo.EmpresaId && m.Nombre == modelo.Nombre), modelo, new FindOneAndReplaceOptions<ModeloProcesoExcel, ModeloProcesoExcel> { IsUpsert = true }, CancelToken);
        }
        /// <summary>
        /// Returns null when no model has that company and name.
        /// </summary>
        public async Task<ModeloProcesoExcel> SelectModeloProcesoExcel(string EmpresaId, string Nombre, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionClientePrivenex<ModeloProcesoExcel>(NroClientePrivenex)).Find(m => m.EmpresaId == EmpresaId && m.Nombre == Nombre)
                .FirstOrDefaultAsync(CancelToken);
        }
        /// <summary>
        /// Projects only the model names on the server; a company with no models gives an empty
        /// list.
        /// </summary>
        public async Task<List<string>> SelectModelosProcesoExcelDisponibles(string EmpresaId, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionClientePrivenex<ModeloProcesoExcel>(NroClientePrivenex))
                .Find(m => m.EmpresaId == EmpresaId)
                .Project(m => m.Nombre)
                .ToListAsync(CancelToken);
        }
        #endregion
        #region TextoAviso
        /// <summary>
        /// Returns all texts of the company, unfiltered and with no requested order.
        /// </summary>
        public async Task<List<TextoAviso>> SelectTextosAviso(string EmpresaId, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionClientePrivenex<TextoAviso>(NroClientePrivenex))
                .Find(t => t.EmpresaId == EmpresaId)
                .ToListAsync(CancelToken);
        }
        /// <summary>
        /// Looks up by Id alone, with no company filter, and returns null when it is absent.
        /// </summary>
        public async Task<TextoAviso> SelectTextoAviso(string Id, CancellationToken CancelToken)
        {
            return await (await db.GetCollectionClientePrivenex<TextoAviso>(NroClientePrivenex))
                .Find(t => t.Id == Id)
                .FirstOrDefaultAsync(CancelToken);
        }
        /// <summary>
        /// Inserts or updates a text and, in the same transaction, copies its Texto into every
        /// notice that references it.
        /// </summary>
        public async Task<TextoAviso> InsertTextoAviso(TextoAviso textoAviso, CancellationToken CancelToken)
        {
            textoAviso.NroClientePrivenex = NroClientePrivenex;
            var textosAviso = await db.GetCollectionClientePrivenex<TextoAviso>(NroClientePrivenex);
            var avisos = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            return await db.RunWithTransactionAsync(async session =>
            {
                // A blank Id means a new text. A fresh ObjectId string is assigned before the
                // existence check, which then finds nothing.
                if (string.IsNullOrWhiteSpace(textoAviso.Id))
                {
                    textoAviso.Id = ObjectId.GenerateNewId().ToString();
                }
                // When a document with this Id exists, its creation fields are carried over, so
                // saving again keeps the original creator and date. Only the modification fields
                // take the current user and time.
                var otro = await textosAviso.Find(session, t => t.Id == textoAviso.Id).FirstOrDefaultAsync(CancelToken);
                if (otro != null)
                {
                    textoAviso.CreadoPor = otro.CreadoPor;
                    textoAviso.NombreCreadoPor = otro.NombreCreadoPor;
                    textoAviso.CreadoEl = otro.CreadoEl;
                }
                else
                {
                    textoAviso.CreadoPor = UsuarioId;
                    textoAviso.NombreCreadoPor = NombreUsuario;
                    textoAviso.CreadoEl = DateTime.Now;
                }
                textoAviso.ModificadoPor = UsuarioId;
                textoAviso.NombreModificadoPor = NombreUsuario;
                textoAviso.ModificadoEl = DateTime.Now;
                // The value returned by UpsertAsync replaces the local variable, and its Id and
                // Texto drive the notice update below.
                textoAviso = await textosAviso.UpsertAsync(session, t => t.Id == textoAviso.Id, textoAviso, CancelToken);

                // Sets Texto on every notice whose TextoAvisoId is this text. A text that no
                // notice uses updates zero documents and still passes the acknowledgement check.
                var avisosTask = await avisos.UpdateManyAsync(session, a => a.TextoAvisoId == textoAviso.Id, Builders<Aviso>.Update.Set(a => a.Texto, textoAviso.Texto), cancellationToken: CancelToken);
                if (!avisosTask.IsAcknowledged)
                {
                    throw new Exception($"Error al insertar texto aviso con id {textoAviso.Id} de cliente privenex {textoAviso.NroClientePrivenex}");
                }
                await session.CommitTransactionAsync(CancelToken);
                return textoAviso;
            }, CancelToken);
        }
        /// <summary>
        /// Removes only the text document. Notices that reference it keep their TextoAvisoId and
        /// their stored copy of Texto.
        /// </summary>
        public async Task DeleteTextoAviso(string Id, CancellationToken CancelToken)
        {
            var textoAviso = await (await db.GetCollectionClientePrivenex<TextoAviso>(NroClientePrivenex))
                .DeleteOneAsync(t => t.Id == Id, CancelToken);
            if (!textoAviso.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar texto aviso con id {Id} de cliente privenex {NroClientePrivenex}");
            }
        }
        #endregion
        #region Aviso
        /// <summary>
        /// Fills the notice's copied type name and text from their own collections, then inserts or
        /// updates it, all within one transaction.
        /// </summary>
        public async Task<Aviso> InsertAviso(Aviso aviso, CancellationToken CancelToken)
        {
            aviso.NroClientePrivenex = NroClientePrivenex;
            var avisos = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            var tipos = await db.GetCollectionClientePrivenex<TipoAviso>(NroClientePrivenex);
            var textos = await db.GetCollectionClientePrivenex<TextoAviso>(NroClientePrivenex);
            return await db.RunWithTransactionAsync(async session =>
            {
                // A blank TipoAvisoId clears NombreTipo. An Id with no matching type also gives
                // null through the null-conditional.
                if (string.IsNullOrWhiteSpace(aviso.TipoAvisoId))
                {
                    aviso.NombreTipo = null;
                }
                else
                {
                    var tipo = await tipos.Find(session, t => t.Id == aviso.TipoAvisoId)
                    .FirstOrDefaultAsync(CancelToken);
                    aviso.NombreTipo = tipo?.Nombre;
                }
                // FirstAsync throws when no text has this TextoAvisoId, which ends the callback
                // before the commit. A notice is therefore stored only with an existing text,
                // whose Texto is copied into it.
                var texto = await textos.Find(session, t => t.Id == aviso.TextoAvisoId)
                    .FirstAsync(CancelToken);
                aviso.Texto = texto.Texto;
                if (string.IsNullOrWhiteSpace(aviso.Id))
                {
                    aviso.Id = ObjectId.GenerateNewId().ToString();
                }
                // Uses the same create-or-update rule as InsertTextoAviso: existing creation
                // fields are kept, and the modification fields always take the current user and
                // time.
                var otro = await avisos.Find(session, a => a.Id == aviso.Id).FirstOrDefaultAsync(CancelToken);
                if (otro != null)
                {
                    aviso.CreadoPor = otro.CreadoPor;
                    aviso.NombreCreadoPor = otro.NombreCreadoPor;
                    aviso.CreadoEl = otro.CreadoEl;
                }
                else
                {
                    aviso.CreadoPor = UsuarioId;
                    aviso.NombreCreadoPor = NombreUsuario;
                    aviso.CreadoEl = DateTime.Now;
                }
                aviso.ModificadoPor = UsuarioId;
                aviso.NombreModificadoPor = NombreUsuario;
                aviso.ModificadoEl = DateTime.Now;
                aviso = await avisos.UpsertAsync(session, a => a.Id == aviso.Id, aviso, CancelToken);

                await session.CommitTransactionAsync(CancelToken);
                return aviso;
            }, CancelToken);
        }
        /// <summary>
        /// A missing Id is acknowledged with nothing deleted, so it does not throw.
        /// </summary>
        public async Task DeleteAviso(string Id, CancellationToken CancelToken)
        {
            var avisoTask = await (await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex))
                .DeleteOneAsync(t => t.Id == Id, CancelToken);
            if (!avisoTask.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar aviso con id {Id} de cliente privenex {NroClientePrivenex}");
            }
        }
        /// <summary>
        /// Without an Id, the query filters by company, then optionally by catalogue, and by
        /// article code only when a catalogue is also given. For example, a blank CatalogoId with
        /// CodigoArticulo X returns every notice of the company.
        /// </summary>
        public async Task<List<Aviso>> SelectAvisos(string EmpresaId, string CatalogoId, string CodigoArticulo, string Id, CancellationToken CancelToken)
        {
            var avisos = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            if (string.IsNullOrWhiteSpace(Id))
            {
                var avisosQueryable = avisos.AsQueryable()
                    .Where(a => a.EmpresaId == EmpresaId);
                if (!string.IsNullOrWhiteSpace(CatalogoId))
                {
                    avisosQueryable = avisosQueryable.Where(a => a.CatalogoId == CatalogoId);
                    if (!string.IsNullOrWhiteSpace(CodigoArticulo))
                    {
                        avisosQueryable = avisosQueryable.Where(a => a.CodigoArticulo == CodigoArticulo);
                    }
                }

                return await avisosQueryable.ToListAsync(CancelToken);
            }
            else
            {
                // With an Id, the catalogue and article arguments are ignored. The company filter
                // still applies, so an Id belonging to another company gives an empty list.
                return await avisos
                .Find(a => a.EmpresaId == EmpresaId && a.Id == Id)
                .ToListAsync(CancelToken);
            }
        }
        public async Task<List<Aviso>> SelectAvisosDeArticulos(string EmpresaId, IEnumerable<(string CatalogoId, string Articulo)> Codigos, CancellationToken cancellation)
        {
            var avisos = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            // A null sequence, and pairs with a blank catalogue or article, are dropped. If no
            // pair is left, an empty list is returned without querying.
            Codigos = Codigos?.Where(c => !string.IsNullOrWhiteSpace(c.CatalogoId) && !string.IsNullOrWhiteSpace(c.Articulo)) ?? Enumerable.Empty<(string CatalogoId, string Articulo)>();
            if (!Codigos.Any())
            {
                return new List<Aviso>();
            }
            // The query matches catalogue and article separately, so it can also return cross
            // pairs. For (C1,A1) and (C2,A2) it also fetches notices for (C1,A2).
            var codigosCatalogo = Codigos.Select(c => c.CatalogoId).Distinct().ToList();
            var codigosArticulo = Codigos.Select(c => c.Articulo).Distinct().ToList();
            var avisosConsulta = await avisos
                .Find(a => a.EmpresaId == EmpresaId && codigosCatalogo.Contains(a.CatalogoId) && codigosArticulo.Contains(a.CodigoArticulo))
                .ToListAsync(cancellation);
            // Joining on the exact (CatalogoId, CodigoArticulo) tuple keeps only the requested
            // pairs, so (C1,A2) from the example is dropped. A pair listed twice yields its
            // notices twice.
            return avisosConsulta
                .Join(Codigos, a => (a.CatalogoId, a.CodigoArticulo), c => c, (a, c) => a)
                .ToList();
        }
        #endregion
    }
}
