/*
 * Queries and writes per-client collections, each obtained from db.GetCollectionClientePrivenex
 * for the current NroClientePrivenex. It covers a paged report over declarations, a lookup of
 * monthly statistics, certification types, certifications, matching certifications to the subitems
 * of a folder, and attachments of a folder. Writes stamp ModificadoPor, NombreModificadoPor and
 * ModificadoEl from UsuarioId and NombreUsuario, then upsert. InsertCertificacion and
 * InsertArchivoAdjuntoCaratula first look up a type name inside db.RunWithTransactionAsync. They
 * copy that name onto the document, upsert it in the same session and commit explicitly.
 */
using MongoDB.Bson;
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
        #region Métodos
        /// <summary>
        /// Builds one filtered query, then runs it twice. The first run sorts it newest-first by
        /// FechaAperturaCarpeta, pages it with Paginado(Desde, Hasta) and maps it to report rows.
        /// The second run counts it without paging. The returned total is therefore the number of
        /// all matching declarations, not the size of the page.
        /// </summary>
        public async Task<(List<Models.Informes.FilaInformeDefinitivas> filas, int total)> SelectInformeDefinitivasPaginado(DateTime? FechaDesde, DateTime? FechaHasta, string CuitCliente, string CodigoVendedor,
            string NroCarpeta, string VuestraReferencia, string Estado, string TipoDestinacion, int Desde, int Hasta, CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionClientePrivenex<Models.MOA.DeclaracionMOA>(NroClientePrivenex);

            // The base filter always applies: SIMI and SIRA destinations are excluded, and only
            // declarations with a non-empty IdentificadorPropio and a folder opening date are
            // kept.
            var query = collection.AsQueryable().Where(d => (d.Destinacion != "SIMI" && d.Destinacion != "SIRA")
                                                            && d.IdentificadorPropio != null
                                                            && d.IdentificadorPropio != ""
                                                            && d.FechaAperturaCarpeta != null);

            // The date range is applied only when both bounds are given; if only one is given, no
            // date filter is added. The lower bound is inclusive and the upper bound exclusive, so
            // FechaDesde = 1 March and FechaHasta = 1 April selects every folder opened in March.
            if (FechaDesde.HasValue && FechaHasta.HasValue)
            {
                query = query.Where(d => d.FechaAperturaCarpeta >= FechaDesde && d.FechaAperturaCarpeta < FechaHasta);
            }
            if (!string.IsNullOrWhiteSpace(CuitCliente))
            {
                query = query.Where(d => d.CuitImpoExpo == CuitCliente);
            }
            if (!string.IsNullOrWhiteSpace(CodigoVendedor))
            {
                query = query.Where(d => d.CodigoVendedor == CodigoVendedor);
            }
            if (!string.IsNullOrWhiteSpace(VuestraReferencia))
            {
                // Both sides are upper-cased, so this is a case-insensitive substring match;
                // "ab12" finds "REF-AB123".
                query = query.Where(d => d.IdentificadorExterno.ToUpper().Contains(VuestraReferencia.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(NroCarpeta))
            {
                query = query.Where(d => d.IdentificadorPropio.ToUpper().Contains(NroCarpeta.ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(Estado))
            {
                query = query.Where(d => d.Estado == Estado);
            }
            if (!string.IsNullOrWhiteSpace(TipoDestinacion))
            {
                query = query.Where(d => d.TipoDestinacion == TipoDestinacion);
            }

            // Ordering must come before Paginado so that every page is cut from the same stable
            // newest-first sequence.
            var declaraciones = await query.OrderByDescending(d => d.FechaAperturaCarpeta).Paginado(Desde, Hasta).ToListAsync(cancellationToken);
            // Counts the query before OrderByDescending and Paginado were applied, so filters set
            // above are included but paging is not.
            var cnt = await query.CountAsync(cancellationToken);

            // Each page row is a flat copy of declaration fields; no values are computed here.
            var ret = new List<Models.Informes.FilaInformeDefinitivas>();
            foreach (var d in declaraciones)
            {
                ret.Add(new Models.Informes.FilaInformeDefinitivas()
                {
                    FechaAperturaCarpeta = d.FechaAperturaCarpeta,
                    NroCarpeta = d.IdentificadorPropio,
                    NombreCliente = d.DescImpoExpo,
                    NombreVendedor = d.DescVendedor,
                    Referencia = d.IdentificadorExterno,
                    NroSimi = d.NroSIMI,
                    FechaOficSimi = d.FechaOficializacion,
                    FechaArribo = d.FechaArribo,
                    CuitCliente = d.CuitImpoExpo,
                    CodigoVendedor = d.CodigoVendedor,
                    FechaAutorizado = d.FechaEstadoAUTO,
                    FechaPresentado = d.FechaEstadoPRES,
                    FechaCancelado = d.FechaEstadoCANC,
                    Canal = d.Canal,
                    NroDespacho = d.NroDespacho,
                    Estado = d.Estado,
                    TotalFob = d.FobImporte,
                    MonedaFob = d.FobMoneda,
                    Flete = d.FleteImporte,
                    MonedaFlete = d.FleteMoneda,
                    Seguro = d.SeguroImporte,
                    MonedaSeguro = d.SeguroMoneda,
                    CondicionVenta = d.CondicionVenta,
                    MedioTransporte = d.MedioTransporte,
                    EmpresaTransporte = d.Transporte,
                    DocumentoTransporte = d.DocumentoTransporte,
                    TotalBultos = d.TotalBultos,
                    PesoGuia = d.PesoGuia
                });
            }

            return (ret, cnt);
        }

        /// <summary>
        /// Returns the stored statistics document for that year and month, or null when none
        /// exists.
        /// </summary>
        public async Task<Models.Informes.EstadisticasInforme> SelectEstadisticasInforme(int Año, int Mes, CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionClientePrivenex<Models.Informes.EstadisticasInforme>(NroClientePrivenex);
            return await collection.Find(e => e.Año == Año && e.Mes == Mes).FirstOrDefaultAsync(cancellationToken);
        }

        public async Task<List<Models.TipoCertificacion>> SelectTiposCertificacion(CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionClientePrivenex<Models.TipoCertificacion>(NroClientePrivenex);
            // The filter always matches, so every certification type of the client is returned.
            return await collection.Find(_ => true).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Despite the name, writes through UpsertAsync keyed on Id. A blank Id gets a fresh
        /// ObjectId string, so a new document is created; a given Id updates the document that has
        /// it or creates one with that Id.
        /// </summary>
        public async Task<Models.TipoCertificacion> InsertTipoCertificacion(Models.TipoCertificacion tipo, CancellationToken cancellationToken)
        {
            var tiposDb = await db.GetCollectionClientePrivenex<Models.TipoCertificacion>(NroClientePrivenex);
            if (string.IsNullOrWhiteSpace(tipo.Id))
                tipo.Id = ObjectId.GenerateNewId().ToString();

            tipo.ModificadoPor = UsuarioId;
            tipo.NombreModificadoPor = NombreUsuario;
            tipo.ModificadoEl = DateTime.Now;

            return await tiposDb.UpsertAsync(t => t.Id == tipo.Id, tipo, cancellationToken);
        }

        public async Task DeleteTipoCertificacion(string Id, CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionClientePrivenex<Models.TipoCertificacion>(NroClientePrivenex);
            // Throws only when the server does not acknowledge the delete; an Id that matches
            // nothing is not treated as an error, because the deleted count is not checked.
            if (!(await collection.DeleteOneAsync(t => t.Id == Id, cancellationToken)).IsAcknowledged)
                throw new Exception($"Error al eliminar tipo certificacion {Id} de cliente privenex {NroClientePrivenex}");
        }

        /// <summary>
        /// With a blank NroArticulo every certification is returned. Otherwise, a certification is
        /// kept when any of its Articulos has an IdArticulo containing the text, ignoring case.
        /// </summary>
        public async Task<List<Models.Certificacion>> BusquedaCertificaciones(string NroArticulo, CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionClientePrivenex<Models.Certificacion>(NroClientePrivenex);
            var query = collection.AsQueryable();

            if (!string.IsNullOrWhiteSpace(NroArticulo))
                query = query.Where(c => c.Articulos.Any(a => a.IdArticulo.ToUpper().Contains(NroArticulo.ToUpper())));

            return await query.ToListAsync(cancellationToken);
        }

        public async Task<Models.Certificacion> SelectCertificacion(string Id, CancellationToken cancellationToken)
        {
            var certificacionesDb = await db.GetCollectionClientePrivenex<Models.Certificacion>(NroClientePrivenex);
            // Null when no certification has this Id.
            return await certificacionesDb.Find(c => c.Id == Id).FirstOrDefaultAsync(cancellationToken);
        }

        /// <summary>
        /// Id and audit fields are set on the passed object before the transaction, so they stay on
        /// it even when the type check fails. If TipoId matches no type, the method returns false
        /// with a message and a null certification, and nothing is written. NombreTipo is copied
        /// from the type's Nombre at save time.
        /// </summary>
        public async Task<(bool succeess, string errorMessage, Models.Certificacion cert)> InsertCertificacion(Models.Certificacion certificacion, CancellationToken cancellationToken)
        {
            var certificacionesDb = await db.GetCollectionClientePrivenex<Models.Certificacion>(NroClientePrivenex);
            var tiposDb = await db.GetCollectionClientePrivenex<Models.TipoCertificacion>(NroClientePrivenex);
            if (string.IsNullOrWhiteSpace(certificacion.Id))
                certificacion.Id = ObjectId.GenerateNewId().ToString();

            certificacion.ModificadoPor = UsuarioId;
            certificacion.NombreModificadoPor = NombreUsuario;
            certificacion.ModificadoEl = DateTime.Now;

            return await db.RunWithTransactionAsync(async session =>
                {
                    var tipoDb = await tiposDb.Find(session, t => t.Id == certificacion.TipoId).FirstOrDefaultAsync(cancellationToken);
                    if (tipoDb == null)
                        return (false, "El tipo de la certificación no existe", null);

                    certificacion.NombreTipo = tipoDb.Nombre;

                    await certificacionesDb.UpsertAsync(session, c => c.Id == certificacion.Id, certificacion, cancellationToken);
                    // Commit happens only on the success path inside the delegate; the failure
                    // return above skips it.
                    await session.CommitTransactionAsync(cancellationToken);
                    // The casts give this tuple the same element types as the failure tuple and
                    // the method's result.
                    return (true, (string)null, (Models.Certificacion)certificacion);
                }, cancellationToken);
        }

        public async Task DeleteCertificacion(string Id, CancellationToken cancellationToken)
        {
            var collection = await db.GetCollectionClientePrivenex<Models.Certificacion>(NroClientePrivenex);
            if (!(await collection.DeleteOneAsync(t => t.Id == Id, cancellationToken)).IsAcknowledged)
                throw new Exception($"Error al eliminar certificacion {Id} de cliente privenex {NroClientePrivenex}");
        }

        /// <summary>
        /// Finds the folder by EmpresaId and Carpeta and returns an empty sequence if it does not
        /// exist. It then loads that folder's subitems and all certifications of the client, and
        /// pairs each matching certification with an item number. The matching happens in memory.
        /// </summary>
        public async Task<IEnumerable<CertificacionSubitem>> SelectCertificacionesArmadoItems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var caratulaDb = await db.GetCollectionClientePrivenex<Models.CaratulaZaltano>(NroClientePrivenex);
            var caratula = await caratulaDb.Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstOrDefaultAsync(CancelToken);
            if (caratula == null)
                return Enumerable.Empty<CertificacionSubitem>();

            var vSubitemsDb = await db.GetCollectionClientePrivenex<Models.Subitem>(NroClientePrivenex);
            var subitems = await vSubitemsDb.Find(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta).ToListAsync(CancelToken);

            var certificacionesDb = await db.GetCollectionClientePrivenex<Models.Certificacion>(NroClientePrivenex);
            var certificaciones = await certificacionesDb.Find(_ => true).ToListAsync(CancelToken);

            var ret = new List<CertificacionSubitem>();
            // Subitems without an item number, catalog or article are skipped. The anonymous-type
            // Distinct collapses subitems sharing the same triple. Two subitems with item 3,
            // catalog A and article X therefore yield one pass, and a certification listing A/X
            // gives one CertificacionSubitem for item 3. If the same A/X also appears on item 5,
            // that certification is added again for item 5.
            foreach (var subitem in subitems.Where(s => s.NroItemRensatix.HasValue && !string.IsNullOrWhiteSpace(s.IdCatalogo) && !string.IsNullOrWhiteSpace(s.IdArticulo))
                .Select(s => new { s.NroItemRensatix, s.IdCatalogo, s.IdArticulo }).Distinct())
            {
                // Both catalog and article ids must match exactly, with no case folding here.
                ret.AddRange(certificaciones.Where(c => c.Articulos.Any(a => a.IdCatalogo == subitem.IdCatalogo && a.IdArticulo == subitem.IdArticulo))
                                            .Select(c => new CertificacionSubitem(c, subitem.NroItemRensatix.Value)));
            }

            return ret;
        }

        public async Task<List<Models.ArchivoAdjuntoCaratulaZaltano>> SelectArchivosAdjuntosCaratula(string EmpresaId, string Carpeta, CancellationToken cancellationToken)
        {
            // The local name db shadows the field, which is why the collection is taken from
            // this.db.
            var db = await this.db.GetCollectionClientePrivenex<Models.ArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);
            return await db.Find(a => a.EmpresaId == EmpresaId && a.Carpeta == Carpeta).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Stamps the client number and audit fields onto the passed object. It then resolves
        /// NombreTipoDocumento and upserts by folder and GoogleDriveId, so saving the same file
        /// again for the same folder replaces the earlier entry instead of adding one.
        /// </summary>
        public async Task<(bool success, string errorMessage)> InsertArchivoAdjuntoCaratula(Models.ArchivoAdjuntoCaratulaZaltano archivo, CancellationToken cancellationToken)
        {
            archivo.NroClientePrivenex = NroClientePrivenex;
            archivo.ModificadoPor = UsuarioId;
            archivo.NombreModificadoPor = NombreUsuario;
            archivo.ModificadoEl = DateTime.Now;

            var archivosDb = await db.GetCollectionClientePrivenex<Models.ArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);
            var tiposDb = await db.GetCollectionClientePrivenex<Models.TipoDocumentoArchivoAdjuntoCaratulaZaltano>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                // Ids starting with "_" are resolved against the static TiposPredeterminados
                // dictionary. Any other Id must exist in the client's document-type collection.
                if (archivo.TipoDocumentoId.StartsWith("_"))
                {
                    if (Models.TipoDocumentoArchivoAdjuntoCaratulaZaltano.TiposPredeterminados.TryGetValue(archivo.TipoDocumentoId, out var nombre))
                        archivo.NombreTipoDocumento = nombre;
                    else
                        return (false, "El tipo de documento no existe");
                }
                else
                {
                    var tipoDb = await tiposDb.Find(session, t => t.Id == archivo.TipoDocumentoId).FirstOrDefaultAsync(cancellationToken);
                    if (tipoDb == null)
                        return (false, "El tipo de documento no existe");

                    archivo.NombreTipoDocumento = tipoDb.Nombre;
                }

                await archivosDb.UpsertAsync(session, a => a.EmpresaId == archivo.EmpresaId &&
                                                            a.Carpeta == archivo.Carpeta && a.GoogleDriveId == archivo.GoogleDriveId, archivo, cancellationToken);
                // Reached only after the type name was resolved; both failure returns above leave
                // without writing or committing.
                await session.CommitTransactionAsync(cancellationToken);

                return (true, (string)null);
            }, cancellationToken);
        }


        #endregion
    }
}
