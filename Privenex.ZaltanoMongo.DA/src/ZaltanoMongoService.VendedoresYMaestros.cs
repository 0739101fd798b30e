/*
 * Reads and writes Vendedor and TipoCambioMoneda documents in collections picked by the service's
 * NroClientePrivenex, and reads master tables from collections picked only by document type
 * through GetCollectionFromType. Vendedor writes and deletes run inside
 * db.RunWithTransactionAsync. They must first get ObtenerLockInterno for the company and code, and
 * they commit the session inside the callback. Seller writes stamp audit fields from UsuarioId and
 * NombreUsuario. Single-item lookups use FirstOrDefaultAsync and return null when nothing matches,
 * while list queries return the matching documents as a list. NCM search combines optional
 * filters, caps rows using the Zaltano configuration and can attach suffixes from adminService to
 * each hit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Privenex.ZaltanoMongo.DA.Models;
using Microsoft.Extensions.Options;
using System.Reflection.Emit;
using System.Collections;
using Privenex.ZaltanoMongo.DA.Resultados;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Returns every seller of the given company in the current client's collection, with no
        /// ordering applied.
        /// </summary>
        public async Task<List<Vendedor>> GetVendedores(string EmpresaId, CancellationToken CancelToken)
        {
            var clientePrivenex = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
            return await clientePrivenex.Find(v => v.EmpresaId == EmpresaId).ToListAsync(CancelToken);
        }

        /// <summary>
        /// Company and code together identify a seller; null comes back when no document matches
        /// both.
        /// </summary>
        public async Task<Vendedor> GetVendedor(string EmpresaId, string Codigo, CancellationToken CancelToken)
        {
            var clientePrivenex = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
            return await clientePrivenex.Find(v => v.EmpresaId == EmpresaId && v.Codigo == Codigo).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<(List<Vendedor> Vendedores, int Cantidad)> GetVendedorPaginado(string EmpresaId, string Busqueda, int Desde, int Hasta, CancellationToken CancelToken)
        {
            var clientePrivenex = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
            var query = clientePrivenex.AsQueryable().Where(v => v.EmpresaId == EmpresaId);
            if (!string.IsNullOrWhiteSpace(Busqueda))
            {
                // Both sides are upper-cased, so the match ignores case: a search of "ab" matches
                // code "XAB1" or name "Fabio".
                query = query.Where(v => v.Codigo.ToUpper().Contains(Busqueda.ToUpper()) ||
                        v.Nombre.ToUpper().Contains(Busqueda.ToUpper()));
            }
            // Sorting by name before paging means each page is a slice of the name-ordered list.
            var vendedores = await query.OrderBy(v => v.Nombre).Paginado(Desde, Hasta).ToListAsync(CancelToken);
            // The count runs on the filtered query without ordering or paging, so Cantidad is the
            // total number of matches and not the page size; 45 matches shown 10 per page still
            // report 45.
            var cantidad = await query.CountAsync(CancelToken);
            return (vendedores, cantidad);
        }

        public async Task<Vendedor> InsertVendedor(Vendedor vendedor, CancellationToken CancelToken)
        {
            var clientePrivenex = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
            var vendedores = clientePrivenex;
            // Works as an upsert keyed by company and code: the existing seller is replaced,
            // otherwise a new one is inserted.
            var result = await db.RunWithTransactionAsync(async session =>
            {
                // The lock for this company and code is requested before the existing document is
                // read; a false result throws UsuarioNoObtuvoLockException and nothing is written.
                var lockOk = await ObtenerLockInterno(
                    vendedor.EmpresaId,
                    vendedor.Codigo,
                    null,
                    TipoLock.Vendedor,
                    CancelToken);
                if (!lockOk) throw new UsuarioNoObtuvoLockException();
                // The read goes through the session so the existence check and the following write
                // are part of the same transaction.
                var vendedorDesdeDB = await vendedores.Find(session, v =>
                        v.EmpresaId == vendedor.EmpresaId &&
                        v.Codigo == vendedor.Codigo)
                    .FirstOrDefaultAsync(CancelToken);
                // These fields are set on both paths; the client number and modification data
                // always come from the service, whatever the caller supplied.
                vendedor.NroClientePrivenex = NroClientePrivenex;
                vendedor.ModificadoPor = UsuarioId;
                vendedor.NombreModificadoPor = NombreUsuario;
                vendedor.ModificadoEl = DateTime.Now;
                if (vendedorDesdeDB != null)
                {
                    // Creation fields are copied from the stored document, so a replace keeps the
                    // original creator and creation time instead of the caller's values.
                    vendedor.CreadoPor = vendedorDesdeDB.CreadoPor;
                    vendedor.NombreCreadoPor = vendedorDesdeDB.NombreCreadoPor;
                    vendedor.CreadoEl = vendedorDesdeDB.CreadoEl;
                    // ReturnDocument.After yields the document as stored after the replace, and
                    // reassigning vendedor makes that copy the method's result.
                    vendedor = await vendedores.FindOneAndReplaceAsync(
                        session,
                        v => v.EmpresaId == vendedor.EmpresaId &&
                            v.Codigo == vendedor.Codigo,
                        vendedor,
                        new FindOneAndReplaceOptions<Vendedor, Vendedor>
                        {
                            ReturnDocument = ReturnDocument.After,
                        },
                        CancelToken);
                }
                else
                {
                    // A new seller records the current user as creator, with its own DateTime.Now
                    // reading taken at insert time.
                    vendedor.CreadoPor = UsuarioId;
                    vendedor.NombreCreadoPor = NombreUsuario;
                    vendedor.CreadoEl = DateTime.Now;
                    await vendedores.InsertOneAsync(session, vendedor, null, CancelToken);
                }
                // The commit happens inside the callback, before the seller is handed back through
                // RunWithTransactionAsync.
                await session.CommitTransactionAsync(CancelToken);
                return vendedor;
            }, CancelToken);
            return result;
        }

        public async Task DeleteVendedor(string EmpresaId, string Codigo, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async session =>
            {
                // Same rule as InsertVendedor: without the lock the delete is not attempted.
                var lockOk = await ObtenerLockInterno(EmpresaId, Codigo, null, TipoLock.Vendedor, CancelToken);
                if (!lockOk) throw new UsuarioNoObtuvoLockException();
                var clientePrivenex = await db.GetCollectionClientePrivenex<Vendedor>(NroClientePrivenex);
                var resultado = await clientePrivenex.DeleteOneAsync(session,
                    v => v.EmpresaId == EmpresaId &&
                    v.Codigo == Codigo,
                    null,
                    CancelToken);
                // Only acknowledgement is checked, so deleting a code that does not exist
                // completes normally with zero documents removed.
                if (!resultado.IsAcknowledged) throw new Exception(string.Format(
                    "Error al actualizar eliminar vendedor {0} de empresa {1} de cliente privenex {2}",
                    Codigo,
                    EmpresaId,
                    NroClientePrivenex));
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        public async Task<TipoCambioMoneda> GetTipoCambioMoneda(string Codigo, CancellationToken CancelToken)
        {
            var clientePrivenex = await db.GetCollectionClientePrivenex<TipoCambioMoneda>(NroClientePrivenex);
            // Looks up by currency code alone within the current client's collection; null when
            // that currency has no stored rate.
            return await clientePrivenex.Find(t => t.CodigoMoneda == Codigo).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<TipoCambioMoneda> InsertTipoCambioMoneda(TipoCambioMoneda tipoCambioMoneda, CancellationToken CancelToken)
        {
            var clientePrivenex = await db.GetCollectionClientePrivenex<TipoCambioMoneda>(NroClientePrivenex);
            var tiposCambio = clientePrivenex;
            // Upserts by CodigoMoneda: an existing rate for the currency is replaced whole,
            // otherwise the document is inserted, and ReturnDocument.After returns the stored
            // result in both cases. Unlike seller writes, no lock is requested and no audit fields
            // are set.
            return await db.RunWithTransactionAsync(async session =>
            {
                tipoCambioMoneda.NroClientePrivenex = NroClientePrivenex;
                var result = await tiposCambio.FindOneAndReplaceAsync(session, t => t.CodigoMoneda == tipoCambioMoneda.CodigoMoneda,
                tipoCambioMoneda, new FindOneAndReplaceOptions<TipoCambioMoneda, TipoCambioMoneda>
                {
                    IsUpsert = true,
                    ReturnDocument = ReturnDocument.After,
                }, CancelToken);
                await session.CommitTransactionAsync(CancelToken);
                return result;
            }, CancelToken);
        }

        /// <summary>
        /// Generic lookup for any ICodigo type; the collection depends on the type only, not on the
        /// client number.
        /// </summary>
        public async Task<T> GetByCodigo<T>(string Codigo, CancellationToken CancelToken) where T : ICodigo
        {
            var client = await db.GetCollectionFromType<T>();
            return await client.Find(a => a.Codigo == Codigo).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<List<T>> GetAll<T>(CancellationToken CancelToken) where T : ICodigo
        {
            var client = await db.GetCollectionFromType<T>();
            return await client.Find(_ => true).ToListAsync(CancelToken);
        }

        /// <summary>
        /// Uses a raw BSON equality filter on a field literally named "Aduana", so it matches only
        /// types stored with that field; the ICodigo constraint does not ensure the field exists.
        /// </summary>
        public async Task<List<T>> GetByAduana<T>(string Aduana, CancellationToken CancelToken) where T : ICodigo
        {
            var client = await db.GetCollectionFromType<T>();
            return await client.Find(new BsonDocument { { "Aduana", Aduana } }).ToListAsync(CancelToken);
        }

        /// <summary>
        /// campo is used as a field name string as given and is not checked against the members of
        /// T.
        /// </summary>
        public async Task<List<T>> GetLike<T>(string campo, string valor, CancellationToken CancelToken) where T : ICodigo
        {
            var client = await db.GetCollectionFromType<T>();
            // The value is escaped into the pattern as literal text and matched case-insensitively
            // anywhere in the field.
            return await client.Find(Builders<T>.Filter.Regex(campo, new BsonRegularExpression(new Regex(".*" + Regex.Escape(valor) + ".*", RegexOptions.IgnoreCase)))).ToListAsync(CancelToken);
        }

        public async Task<List<ResultadoBusquedaNcm>> BusquedaNcm(string busquedaPosicion, string busquedaDescripcion, bool conSufijos, IEnumerable<TipoNcm> tipos, CancellationToken CancelToken)
        {
            var clientNcm = await db.GetCollectionFromType<Ncm>();
            var query = clientNcm.AsQueryable();
            if (!string.IsNullOrWhiteSpace(busquedaPosicion))
            {
                // Position matches as a prefix, so "8471" finds "8471.30.12".
                query = query.Where(n => n.POSICION_ARANCELARIA.StartsWith(busquedaPosicion));
            }
            if (!string.IsNullOrWhiteSpace(busquedaDescripcion))
            {
                // The description is m004 through m010 joined with no separator, so a search term
                // that spans the end of one part and the start of the next still matches.
                query = query.Where(n => (n.m004 + n.m005 + n.m006 + n.m007 + n.m008 + n.m009 + n.m010).Contains(busquedaDescripcion));
            }
            // A null or empty tipos leaves the query unfiltered by type.
            if (tipos?.Any() ?? false)
            {
                query = query.Where(n => tipos.Contains(n.Tipo));
            }
            // The configuration is read on every search to get the row cap used below.
            var configuracion = await SelectConfiguracionZaltano(CancelToken);
            // Take applies CantidadMaximaRegistrosBusqueda with no OrderBy, so which matches fill
            // the cap is left to the server.
            var ncms = await query.Select(n => new ResultadoBusquedaNcm
            {
                Posicion = n.POSICION_ARANCELARIA,
                Descripcion = n.m004 + n.m005 + n.m006 + n.m007 + n.m008 + n.m009 + n.m010,
            })
                .Take(configuracion.CantidadMaximaRegistrosBusqueda)
                .ToListAsync(CancelToken);

            if (conSufijos)
            {
                // Suffixes are fetched for one position at a time, awaited in sequence, so N
                // results cost N extra calls to adminService.
                foreach (var ncm in ncms)
                {
                    ncm.Sufijos = await adminService.GetSufijos(ncm.Posicion, CancelToken);
                }
            }

            return ncms;
        }

        public Task<List<ResultadoBusquedaNcm>> BusquedaNcm(string busquedaPosicion, string busquedaDescripcion, bool conSufijos, bool conTram, CancellationToken CancelToken)
        {
            // When conTram is true, both Ncm and TRAM positions are searched.
            var tipos = conTram ?
                new TipoNcm[] { TipoNcm.Ncm, TipoNcm.TRAM } :
                new TipoNcm[1];
            return BusquedaNcm(busquedaPosicion, busquedaDescripcion, conSufijos, tipos, CancelToken);
        }

        public async Task<JurisdiccionIngresosBrutos> GetJurisdiccionIngresosBrutos(string Codigo, CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<JurisdiccionIngresosBrutos>();
            return await mongo.Find(j => j.Codigo == Codigo).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<List<JurisdiccionIngresosBrutos>> GetJurisdiccionesIngresosBrutos(CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<JurisdiccionIngresosBrutos>();
            return await mongo.Find(_ => true).ToListAsync(CancelToken);
        }

        public async Task<Subregimen> GetSubregimen(string Codigo, CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<Subregimen>();
            // Only subregimes whose FechaVencimiento is later than the local current time qualify;
            // an expired code returns null, the same as an unknown one.
            return await mongo.Find(s => s.Codigo == Codigo && s.FechaVencimiento > DateTime.Now).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<List<Subregimen>> GetSubregimenes(CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<Subregimen>();
            // Uses the same expiry rule as GetSubregimen, so the list holds only subregimes still
            // in force.
            return await mongo.Find(s => s.FechaVencimiento > DateTime.Now).ToListAsync(CancelToken);
        }

        public async Task<List<CamposSubregimen>> GetCamposSubregimen(CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<CamposSubregimen>();
            return await mongo.Find(_ => true).ToListAsync(CancelToken);
        }

        public async Task<CamposSubregimen> GetCamposSubregimen(string subregimen, CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<CamposSubregimen>();
            // Returns the first field set stored for the subregime, or null when there is none.
            return await mongo.Find(c => c.Subregimen == subregimen).FirstOrDefaultAsync(CancelToken);
        }

        public async Task<List<ConceptoLiquidacion>> GetConceptosLiquidacion(CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<ConceptoLiquidacion>();
            return await mongo.Find(_ => true).ToListAsync(CancelToken);
        }

        public async Task<List<ConceptoLiquidacionSubregimen>> GetConceptosLiquidacionSubregimen(CancellationToken CancelToken)
        {
            var mongo = await db.GetCollectionFromType<ConceptoLiquidacionSubregimen>();
            return await mongo.Find(_ => true).ToListAsync(CancelToken);
        }

        /// <summary>
        /// Returns all concepts unfiltered alongside only the concept-subregime links for the given
        /// subregime; the two lists are fetched one after the other and not joined, so the caller
        /// relates them.
        /// </summary>
        public async Task<(List<ConceptoLiquidacion> conceptos, List<ConceptoLiquidacionSubregimen> subregimen)> GetConceptosLiquidacionSubregimen(string subregimen, CancellationToken CancelToken)
        {
            var mongoConceptos = await db.GetCollectionFromType<ConceptoLiquidacion>();
            var conceptos = await mongoConceptos.Find(_ => true).ToListAsync(CancelToken);
            var mongo = await db.GetCollectionFromType<ConceptoLiquidacionSubregimen>();
            var subregimenes = await mongo.Find(c => c.Subregimen == subregimen).ToListAsync(CancelToken);
            return (conceptos, subregimenes);
        }
    }
}
