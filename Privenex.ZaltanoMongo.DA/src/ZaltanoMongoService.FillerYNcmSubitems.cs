/*
 * Applies bulk edits to the subitems of one folder, identified by EmpresaId and Carpeta, in the
 * collections of the current NroClientePrivenex: a shared filler, a cleared proration code, an NCM
 * replacement, or a per-subitem filler taken from each subitem's order. Every public method runs
 * its work inside db.RunWithTransactionAsync and first calls ObtenerLockInterno with
 * TipoLock.Caratula, throwing UsuarioNoObtuvoLockException when that returns false. After the
 * subitem writes, each method loads the folder's caratula, calls EliminarArmadoItems for it, and
 * sets its Estado to EstadoCaratula.Ninguno. The transaction is then committed explicitly.
 */
using Privenex.Util.Ale;
using Privenex.ZaltanoMongo.DA.Models;
using AutoMapper;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MongoDB.Driver;
using MongoDB.Driver.Core.Clusters;
using MongoDB.Driver.Core.Events;
using MongoDB.Driver.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using MongoDB.Bson;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Writes the same Filler value and the modifier audit fields to the chosen subitems of the
        /// folder. A null or empty Ids selects every subitem of the folder. Otherwise only listed
        /// Ids that also match EmpresaId and Carpeta change, so an Id belonging to another folder
        /// is left untouched.
        /// </summary>
        public async Task EstablecerFillerSubitems(string EmpresaId, string Carpeta, string Filler, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            await this.db.RunWithTransactionAsync(async session =>
            {
                // The lock is checked before any write, so a refusal throws before this method has
                // changed anything.
                var tieneLock = await this.ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false);
                if (!tieneLock)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                var subitems = await this.db.GetCollectionClientePrivenex<Subitem>(this.NroClientePrivenex);

                // Both null and an empty sequence evaluate to false here and fall through to the
                // whole-folder update in the else branch.
                if (Ids?.Any() ?? false)
                {
                    var update = await subitems.UpdateManyAsync(session, s => (s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id)), Builders<Subitem>.Update
                        .Set(s => s.Filler, Filler)
                        .Set(s => s.ModificadoPor, this.UsuarioId)
                        .Set(s => s.NombreModificadoPor, this.NombreUsuario)
                        .Set(s => s.ModificadoEl, DateTime.Now), cancellationToken: CancelToken);
                    // Only an unacknowledged result is treated as an error. The matched and
                    // modified counts are not checked, so an update that matches no subitems still
                    // continues to the caratula steps.
                    if (!update.IsAcknowledged)
                    {
                        throw new Exception($"Error al establecer filler de subitems cliente privenex {this.NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
                    }
                }
                else
                {
                    // Same update as above, but the filter has no Id restriction, so every subitem
                    // of the folder is overwritten.
                    var update = await subitems.UpdateManyAsync(session, s => (s.EmpresaId == EmpresaId && s.Carpeta == Carpeta), Builders<Subitem>.Update
                        .Set(s => s.Filler, Filler)
                        .Set(s => s.ModificadoPor, this.UsuarioId)
                        .Set(s => s.NombreModificadoPor, this.NombreUsuario)
                        .Set(s => s.ModificadoEl, DateTime.Now), cancellationToken: CancelToken);
                    if (!update.IsAcknowledged)
                    {
                        throw new Exception($"Error al establecer filler de subitems cliente privenex {this.NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
                    }
                }

                var caratulas = await this.db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

                // FirstAsync throws when the folder has no caratula. The callback then fails
                // before the commit, even though the subitem update has already been issued in
                // this session.
                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);
                // Assembled items are removed because they depend on subitem data that has just
                // changed. The Estado reset on the next statement keeps the caratula consistent
                // with that removal.
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), cancellationToken: CancelToken);

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Sets CodigoProrrateo to null, which is default(string), on the chosen subitems and
        /// stamps the audit fields. The selection rules for Ids are the same as in
        /// EstablecerFillerSubitems.
        /// </summary>
        public async Task VaciarCodigoProrrateoSubitems(string EmpresaId, string Carpeta, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            await this.db.RunWithTransactionAsync(async session =>
            {
                var tieneLock = await this.ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false);
                if (!tieneLock)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                var subitems = await this.db.GetCollectionClientePrivenex<Subitem>(this.NroClientePrivenex);


                // A null or empty Ids clears the code on every subitem in the folder.
                if (Ids?.Any() ?? false)
                {
                    var update = await subitems.UpdateManyAsync(session, s => (s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id)), Builders<Subitem>.Update
                        .Set(s => s.CodigoProrrateo, default(string))
                        .Set(s => s.ModificadoPor, this.UsuarioId)
                        .Set(s => s.NombreModificadoPor, this.NombreUsuario)
                        .Set(s => s.ModificadoEl, DateTime.Now), cancellationToken: CancelToken);
                    if (!update.IsAcknowledged)
                    {
                        throw new Exception($"Error al vaciar codigo prorrateo de subitems cliente privenex {this.NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
                    }
                }
                else
                {
                    var update = await subitems.UpdateManyAsync(session, s => (s.EmpresaId == EmpresaId && s.Carpeta == Carpeta), Builders<Subitem>.Update
                        .Set(s => s.CodigoProrrateo, default(string))
                        .Set(s => s.ModificadoPor, this.UsuarioId)
                        .Set(s => s.NombreModificadoPor, this.NombreUsuario)
                        .Set(s => s.ModificadoEl, DateTime.Now), cancellationToken: CancelToken);
                    if (!update.IsAcknowledged)
                    {
                        throw new Exception($"Error al vaciar codigo prorrateo de subitems cliente privenex {this.NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
                    }
                }

                // The caratula steps run even when no subitem matched.
                var caratulas = await this.db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), cancellationToken: CancelToken);

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        /// <summary>
        /// Returns false without taking the lock or touching data when ValidarNCM yields null for
        /// NcmNuevo. Returns true once the transaction commits.
        /// </summary>
        public async Task<bool> ReemplazarNcmSubitems(string EmpresaId, string Carpeta, string NcmViejo, string NcmNuevo, CancellationToken CancelToken)
        {
            return await this.db.RunWithTransactionAsync(async session =>
            {
                var ncm = await ValidarNCM(NcmNuevo, CancelToken);
                if (ncm == null)
                {
                    return false;
                }

                var tieneLock = await this.ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false);
                if (!tieneLock)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                var colSubitems = await this.db.GetCollectionClientePrivenex<Subitem>(this.NroClientePrivenex);

                // Only subitems whose Ncm equals NcmViejo exactly are loaded. They are edited in
                // memory and written back afterwards rather than updated with a server-side
                // filter.
                var subitems = await colSubitems.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && s.Ncm == NcmViejo).ToListAsync(CancelToken);
                foreach (var subitem in subitems)
                {
                    subitem.Ncm = NcmNuevo;
                    // The statistical unit always follows the validated record's m012, whatever
                    // unit the subitem held before.
                    subitem.CodigoUnidadEstadistica = ncm.m012;
                    subitem.ModificadoPor = this.UsuarioId;
                    subitem.NombreModificadoPor = this.NombreUsuario;
                    subitem.ModificadoEl = DateTime.Now;
                    // CantidadEstadistica is filled only when it is 0, so a nonzero value is kept.
                    // For example, with CantidadEstadistica 0, CodigoUnidadDeclarada "07", m012
                    // "01" and KgNeto 12.5, the first test fails, the second matches, and the
                    // quantity becomes 12.5. When neither test matches, the quantity stays 0.
                    if (subitem.CantidadEstadistica == 0)
                    {
                        if (subitem.CodigoUnidadDeclarada == ncm.m012)
                        {
                            subitem.CantidadEstadistica = subitem.CantidadDeclarada;
                        }
                        else if (ncm.m012 == "01")
                        {
                            subitem.CantidadEstadistica = subitem.KgNeto;
                        }
                    }
                }
                // Whole modified documents are sent back. The nested lambda pairs each in-memory
                // subitem with the stored document that has the same Id.
                await colSubitems.BulkUpsertAsync(session, s => s2 => s.Id == s2.Id, subitems, CancelToken);

                var caratulas = await this.db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), cancellationToken: CancelToken);

                await session.CommitTransactionAsync(CancelToken);

                return true;
            }, CancelToken);
        }

        /// <summary>
        /// Gives each chosen subitem a distinct Filler equal to its own Orden as text; for example,
        /// Orden 3 becomes "3". A null or empty Ids means every subitem of the folder.
        /// </summary>
        public async Task EstablecerFillerDistintos(string EmpresaId, string Carpeta, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            // The collection handle is resolved before the transaction starts. subitemsDb is the
            // same reference under another name.
            var colSubitems = await this.db.GetCollectionClientePrivenex<Subitem>(this.NroClientePrivenex);
            var subitemsDb = colSubitems;

            await this.db.RunWithTransactionAsync(async session =>
            {
                var tieneLock = await this.ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken, false);
                if (!tieneLock)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                // Subitems are read inside the session first because each update needs that
                // subitem's own Orden value.
                var subitems = Ids?.Any() ?? false
                    ? await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta && Ids.Contains(s.Id)).ToListAsync(CancelToken)
                    : await subitemsDb.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).ToListAsync(CancelToken);
                var updates = new List<WriteModel<Subitem>>();
                foreach (var subitem in subitems)
                {
                    // Each model filters on Id alone, relying on the Ids loaded just above already
                    // being limited to this folder. DateTime.Now is evaluated per subitem, so
                    // timestamps may differ slightly between subitems.
                    updates.Add(new UpdateOneModel<Subitem>(Builders<Subitem>.Filter.Where(s => s.Id == subitem.Id), Builders<Subitem>.Update
                        .Set(s => s.Filler, subitem.Orden.ToString())
                        .Set(s => s.ModificadoPor, this.UsuarioId)
                        .Set(s => s.NombreModificadoPor, this.NombreUsuario)
                        .Set(s => s.ModificadoEl, DateTime.Now)));
                }

                // All per-subitem updates go to the server in one bulk call. An unacknowledged
                // result aborts the callback before the caratula is reset.
                if (!(await subitemsDb.BulkWriteAsync(session, updates, cancellationToken: CancelToken)).IsAcknowledged)
                {
                    throw new Exception($"Error al establecer filler distintos en cliente privenex {this.NroClientePrivenex} empresa {EmpresaId} carpeta {Carpeta}");
                }

                var caratulas = await this.db.GetCollectionClientePrivenex<CaratulaZaltano>(this.NroClientePrivenex);

                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);
                await EliminarArmadoItems(session, caratula, CancelToken);

                await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), cancellationToken: CancelToken);

                // Committing here makes the filler changes, the removal of assembled items and the
                // Estado reset visible together.
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }
    }
}
