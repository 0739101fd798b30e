/*
 * Stores and edits per-client MongoDB records for files attached to a company folder and to a
 * catalog article, for the document types used to classify them, and for a key/value store holding
 * Google Drive auth data. Every collection is fetched through GetCollectionClientePrivenex with
 * the current NroClientePrivenex, so each client's data stays separate. The update and insert
 * methods for attachments share one pattern inside a session transaction: find or receive the
 * record, stamp the modifier fields, resolve the type name, upsert, then commit. A type name comes
 * from the static TiposPredeterminados dictionary when the id starts with "_", otherwise from the
 * stored types collection. Deletes throw only when the server does not acknowledge the write.
 */
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{

    public partial class ZaltanoMongoService
    {

        /// <summary>
        /// Returns (success, error message, updated record). A record is identified by EmpresaId,
        /// Carpeta and GoogleDriveId; the Id parameter is matched against GoogleDriveId. Only the
        /// type, Referencia and Comentario come from the caller; all other stored fields keep their
        /// values.
        /// </summary>
        public async Task<(bool, string, ArchivoAdjuntoCaratulaZaltano)> UpdateArchivoAdjuntoCaratula(string EmpresaId, string Carpeta, string Id, string TipoDocumentoId, string Referencia, string Comentario, System.Threading.CancellationToken cancellationToken)
        {
            // Both collections are resolved outside the transaction and used inside it through the
            // session.
            var archivos = await db.GetCollectionClientePrivenex<ArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);
            var tipos = await db.GetCollectionClientePrivenex<TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);

            // Every failure inside the lambda returns before the upsert, so a failed call writes
            // nothing.
            return await db.RunWithTransactionAsync(async (session) =>
            {
                ArchivoAdjuntoCaratulaZaltano archivo = await archivos.Find(session, a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta && a.GoogleDriveId == Id).FirstOrDefaultAsync(cancellationToken);
                if (archivo == null)
                {
                    return (false, "El archivo que se intenta modificar no existe", null);
                }
                // The record is stamped with the current client and user, and with local time from
                // DateTime.Now rather than UTC.
                archivo.NroClientePrivenex = NroClientePrivenex;
                archivo.TipoDocumentoId = TipoDocumentoId;
                archivo.Referencia = Referencia;
                archivo.Comentario = Comentario;
                archivo.ModificadoPor = UsuarioId;
                archivo.NombreModificadoPor = NombreUsuario;
                archivo.ModificadoEl = DateTime.Now;

                // TipoDocumentoId must not be null, since StartsWith is called on it before any
                // check. For example, "_X" is looked up only in TiposPredeterminados and never in
                // the collection, while "abc" is looked up only in the collection.
                if (archivo.TipoDocumentoId.StartsWith("_")) //Para que pueda recibir el código del documento predeterminado
                {
                    if (TipoDocumentoArchivoAdjuntoCaratulaZaltano.TiposPredeterminados.TryGetValue(archivo.TipoDocumentoId, out var nombrePredeterminado))
                    {
                        archivo.NombreTipoDocumento = nombrePredeterminado;
                    }
                    else
                    {
                        // An underscore id missing from the predefined set fails here, even if a
                        // stored type uses that id.
                        return (false, "El tipo de documento no existe", null);
                    }
                }
                else
                {
                    // Read through the session so the lookup is part of the same transaction as
                    // the write that follows.
                    var tipo = await tipos.Find(session, t => t.Id == archivo.TipoDocumentoId).FirstOrDefaultAsync(cancellationToken);
                    if (tipo == null)
                    {
                        return (false, "El tipo de documento no existe", null);
                    }
                    // The type name is copied onto the record, so later renames of the type do not
                    // update the copy.
                    archivo.NombreTipoDocumento = tipo.Nombre;
                }

                // The filter uses the keys of the record just found, so this replaces that same
                // document.
                await archivos.UpsertAsync(session, a => a.EmpresaId == archivo.EmpresaId && a.Carpeta == archivo.Carpeta && a.GoogleDriveId == archivo.GoogleDriveId, archivo, cancellationToken);

                await session.CommitTransactionAsync(cancellationToken);

                // The cast to string lets the tuple match the declared (bool, string, T) result
                // type.
                return (true, (string)null, archivo);
            }, cancellationToken);
        }


        /// <summary>
        /// Removes at most one record matching the three keys. A missing record is not an error,
        /// because only acknowledgement is checked, not the deleted count.
        /// </summary>
        public async Task DeleteArchivoAdjuntoCaratula(string EmpresaId, string Carpeta, string Id, System.Threading.CancellationToken cancellationToken)
        {
            var res = await (await db.GetCollectionClientePrivenex<ArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex)).DeleteOneAsync(a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta && a.GoogleDriveId == Id, cancellationToken);
            if (!res.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar archivo de carpeta {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
            }
        }



        /// <summary>
        /// Predefined types come first, in the order TiposPredeterminados enumerates them, followed
        /// by every stored type. Nothing removes duplicates, so a stored type sharing a predefined
        /// id appears twice.
        /// </summary>
        public async Task<List<TipoDocumentoArchivoAdjuntoCaratulaZaltano>> SelectTiposDocumentoArchivoAdjuntoCaratula(bool ConPredeterminados, System.Threading.CancellationToken cancellationToken)
        {
            var tipos = ConPredeterminados
                ? TipoDocumentoArchivoAdjuntoCaratulaZaltano.TiposPredeterminados.Select(t => new TipoDocumentoArchivoAdjuntoCaratulaZaltano { Id = t.Key, Nombre = t.Value }).ToList()
                : new List<TipoDocumentoArchivoAdjuntoCaratulaZaltano>();

            // The filter matches every document in this client's types collection.
            var tiposSinPredeterminados = await (await db.GetCollectionClientePrivenex<TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex)).Find(_ => true).ToListAsync(cancellationToken);

            tipos.AddRange(tiposSinPredeterminados);

            return tipos;

        }



        /// <summary>
        /// Works as both insert and update: a blank or whitespace Id gets a new ObjectId string,
        /// and any other Id replaces the stored type with that Id.
        /// </summary>
        public async Task InsertTipoDocumentoArchivoAdjuntoCaratula(TipoDocumentoArchivoAdjuntoCaratulaZaltano tipo, System.Threading.CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(tipo.Id))
            {
                // The generated id never starts with "_", so the attachment methods will resolve
                // it from the collection.
                tipo.Id = ObjectId.GenerateNewId().ToString();
            }
            await (await db.GetCollectionClientePrivenex<TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex)).UpsertAsync(t => t.Id == tipo.Id, tipo, cancellationToken);
        }


        /// <summary>
        /// Attachments that reference this type are not checked or changed, and they keep their
        /// copied NombreTipoDocumento.
        /// </summary>
        public async Task DeleteTipoDocumentoArchivoAdjuntoCaratula(string Id, System.Threading.CancellationToken cancellationToken)
        {
            var res = await (await db.GetCollectionClientePrivenex<TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex)).DeleteOneAsync(t => t.Id == Id, cancellationToken);
            if (!res.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar tipo documento archivo adjunto caratula con id {Id}");
            }
        }



        /// <summary>
        /// Returns every attachment of the given catalog article, read outside any transaction, or
        /// an empty list when there are none.
        /// </summary>
        public async Task<List<ArchivoAdjuntoArticuloCatalogo>> SelectArchivosAdjuntosArticuloCatalogo(string Catalogo, string Articulo, System.Threading.CancellationToken cancellationToken)
        {
            return await (await db.GetCollectionClientePrivenex<ArchivoAdjuntoArticuloCatalogo>(NroClientePrivenex)).Find(a => a.Catalogo == Catalogo && a.Articulo == Articulo).ToListAsync(cancellationToken);
        }


        /// <summary>
        /// Returns (success, error message). The caller supplies the whole record, and the audit
        /// fields are stamped before the transaction starts. The type check uses the same types
        /// collection as the folder attachments.
        /// </summary>
        public async Task<(bool, string)> InsertArchivoAdjuntoArticuloCatalogo(ArchivoAdjuntoArticuloCatalogo archivo, System.Threading.CancellationToken cancellationToken)
        {
            archivo.NroClientePrivenex = NroClientePrivenex;
            archivo.ModificadoPor = UsuarioId;
            archivo.NombreModificadoPor = NombreUsuario;
            archivo.ModificadoEl = DateTime.Now;

            var archivos = await db.GetCollectionClientePrivenex<ArchivoAdjuntoArticuloCatalogo>(NroClientePrivenex);
            var tipos = await db.GetCollectionClientePrivenex<TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);

            // Type resolution follows the same rules as in UpdateArchivoAdjuntoCaratula, and a
            // failed lookup returns before anything is written.
            return await db.RunWithTransactionAsync(async (session) =>
            {
                if (archivo.TipoDocumentoId.StartsWith("_")) //Para que pueda recibir el código del documento predeterminado
                {
                    if (TipoDocumentoArchivoAdjuntoCaratulaZaltano.TiposPredeterminados.TryGetValue(archivo.TipoDocumentoId, out var nombrePredeterminado))
                    {
                        archivo.NombreTipoDocumento = nombrePredeterminado;
                    }
                    else
                    {
                        return (false, "El tipo de documento no existe");
                    }
                }
                else
                {
                    var tipo = await tipos.Find(session, t => t.Id == archivo.TipoDocumentoId).FirstOrDefaultAsync(cancellationToken);
                    if (tipo == null)
                    {
                        return (false, "El tipo de documento no existe");
                    }
                    archivo.NombreTipoDocumento = tipo.Nombre;
                }

                // Upserting on Catalogo, Articulo and GoogleDriveId means inserting the same Drive
                // file twice for an article replaces the first record.
                await archivos.UpsertAsync(session, a => a.Catalogo == archivo.Catalogo && a.Articulo == archivo.Articulo && a.GoogleDriveId == archivo.GoogleDriveId, archivo, cancellationToken);

                await session.CommitTransactionAsync(cancellationToken);

                return (true, null);
            }, cancellationToken);
        }



        /// <summary>
        /// Same flow as UpdateArchivoAdjuntoCaratula, with records keyed by Catalogo, Articulo and
        /// GoogleDriveId. Id is matched against GoogleDriveId.
        /// </summary>
        public async Task<(bool, string, ArchivoAdjuntoArticuloCatalogo)> UpdateArchivoAdjuntoArticuloCatalogo(string Catalogo, string Articulo, string Id, string TipoDocumentoId, string Referencia, string Comentario, System.Threading.CancellationToken cancellationToken)
        {
            var archivos = await db.GetCollectionClientePrivenex<ArchivoAdjuntoArticuloCatalogo>(NroClientePrivenex);
            var tipos = await db.GetCollectionClientePrivenex<TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async (session) =>
            {
                ArchivoAdjuntoArticuloCatalogo archivo = await archivos.Find(session, a => a.Catalogo == Catalogo && a.Articulo == Articulo && a.GoogleDriveId == Id).FirstOrDefaultAsync(cancellationToken);
                if (archivo == null)
                {
                    return (false, "El archivo que se intenta modificar no existe", null);
                }
                archivo.NroClientePrivenex = NroClientePrivenex;
                archivo.TipoDocumentoId = TipoDocumentoId;
                archivo.Referencia = Referencia;
                archivo.Comentario = Comentario;
                archivo.ModificadoPor = UsuarioId;
                archivo.NombreModificadoPor = NombreUsuario;
                archivo.ModificadoEl = DateTime.Now;

                // Same precondition as in the other methods: a null TipoDocumentoId makes this
                // call throw.
                if (archivo.TipoDocumentoId.StartsWith("_")) //Para que pueda recibir el código del documento predeterminado
                {
                    if (TipoDocumentoArchivoAdjuntoCaratulaZaltano.TiposPredeterminados.TryGetValue(archivo.TipoDocumentoId, out var nombrePredeterminado))
                    {
                        archivo.NombreTipoDocumento = nombrePredeterminado;
                    }
                    else
                    {
                        return (false, "El tipo de documento no existe", null);
                    }
                }
                else
                {
                    var tipo = await tipos.Find(session, t => t.Id == archivo.TipoDocumentoId).FirstOrDefaultAsync(cancellationToken);
                    if (tipo == null)
                    {
                        return (false, "El tipo de documento no existe", null);
                    }
                    archivo.NombreTipoDocumento = tipo.Nombre;
                }

                // The clauses are in a different order than in the Find above, but the keys are
                // the same, so the found document is replaced.
                await archivos.UpsertAsync(session, a => a.Articulo == archivo.Articulo && a.Catalogo == archivo.Catalogo && a.GoogleDriveId == archivo.GoogleDriveId, archivo, cancellationToken);

                await session.CommitTransactionAsync(cancellationToken);

                return (true, (string)null, archivo);
            }, cancellationToken);
        }


        /// <summary>
        /// A missing record is not an error; only an unacknowledged delete throws.
        /// </summary>
        public async Task DeleteArchivoAdjuntoArticuloCatalogo(string Catalogo, string Articulo, string Id, System.Threading.CancellationToken cancellationToken)
        {
            var res = await (await db.GetCollectionClientePrivenex<ArchivoAdjuntoArticuloCatalogo>(NroClientePrivenex)).DeleteOneAsync(a => a.Catalogo == Catalogo && a.Articulo == Articulo && a.GoogleDriveId == Id, cancellationToken);
            if (!res.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar archivo de articulo {Articulo} de catalogo {Catalogo} de cliente privenex {NroClientePrivenex}");
            }
        }




        /// <summary>
        /// Returns null when no item has the key; otherwise returns the stored Value.
        /// </summary>
        public async Task<string> GetGoogleDriveAuthStoreValue(string key, System.Threading.CancellationToken cancellationToken)
        {
            var item = await (await db.GetCollectionClientePrivenex<GoogleDriveAuthStoreItem>(NroClientePrivenex)).Find(g => g.Key == key).FirstOrDefaultAsync(cancellationToken);
            return item?.Value;
        }

        /// <summary>
        /// Replaces the whole item for the key with a new one that holds only Key and Value.
        /// </summary>
        public async Task SetGoogleDriveAuthStoreValue(string key, string value, System.Threading.CancellationToken cancellationToken)
        {
            await (await db.GetCollectionClientePrivenex<GoogleDriveAuthStoreItem>(NroClientePrivenex)).UpsertAsync(g => g.Key == key, new GoogleDriveAuthStoreItem { Key = key, Value = value }, cancellationToken);
        }

        /// <summary>
        /// Deletes every auth store item of the current client and leaves other clients' items
        /// alone.
        /// </summary>
        public async Task ClearGoogleDriveAuthStore(System.Threading.CancellationToken cancellationToken)
        {
            var res = await (await db.GetCollectionClientePrivenex<GoogleDriveAuthStoreItem>(NroClientePrivenex)).DeleteManyAsync(_ => true, cancellationToken);
            if (!res.IsAcknowledged)
            {
                throw new Exception("Error al borrar todos los elementos de google drive auth store");
            }
        }

        /// <summary>
        /// Spanish (Argentina) culture, used to build the comparer below.
        /// </summary>
        private static readonly CultureInfo culturaAr = new CultureInfo("es-AR");
        /// <summary>
        /// Compares strings by es-AR culture rules, ignoring case.
        /// </summary>
        private static readonly StringComparer caseInsensitiveStringComparer = StringComparer.Create(culturaAr, ignoreCase: true);

    }
}
