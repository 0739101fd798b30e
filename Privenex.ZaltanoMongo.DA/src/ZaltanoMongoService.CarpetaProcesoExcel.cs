/*
 * Turns the validated articles of an Excel-process folder into subitems of a Zaltano folder, and
 * can also write those articles into the client's article catalog. Both public methods do the same
 * steps inside one database session: read the Excel caratula and its articles, require every
 * article to be OK, build the subitems and FOB total with the private helper, save the Zaltano
 * caratula, insert the subitems and commit. GenerarCarpetaZaltanoProcesoExcel targets a named
 * folder, takes the caratula lock, refuses blocked caratulas and may overwrite. The autonumeric
 * variant asks for a newly generated folder name and neither takes that lock nor deletes earlier
 * subitems.
 */
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Crea los subitems de zaltano a partir de los articulos del proceso excel y opcionalmente los graba en el catalogo
        /// </summary>
        private async Task<(List<Subitem> subitems, decimal FobTotal)> CrearSubitemsZaltanoDeArticulosProcesoExcel(
                IClientSessionHandle session,
                string EmpresaId,
                string CarpetaZaltano,
                IEnumerable<ArticuloProcesoExcel> articulosProcesoExcel,
                bool grabarEnCatalogo,
                System.Threading.CancellationToken CancelToken)
        {
            #region INSERTAR ARTICULOS EN CARPETA ZALTANO

            // One subitem is built per Excel article, in input order; no merging of repeated codes
            // happens here.
            var subitems = new List<Subitem>();

            // Accumulates the same rounded FOB values stored in each subitem's TotalFob, so the
            // returned total always equals the sum of the subitems.
            decimal FobTotal = 0;
            foreach (var articuloExcel in articulosProcesoExcel)
            {
                // An empty CodigoUnidadEspecifica is stored as null, and a missing
                // CantidadEspecifica as 0. PrecioUnitario divides the FOB rounded to 2 decimals by
                // the quantity rounded to 2 decimals, then rounds to 5. Example: FOB 100.456 gives
                // 100.46, quantity 3.004 gives 3.00, price 33.48667. Math.Round on decimal uses
                // banker's rounding, so 0.125 becomes 0.12. A declared quantity that rounds to
                // 0.00 makes the decimal division throw DivideByZeroException. The two audit
                // timestamps come from separate DateTime.Now calls, in local time.
                Subitem subitem = new Subitem
                {
                    EmpresaId = EmpresaId,
                    Carpeta = CarpetaZaltano,
                    IdCatalogo = articuloExcel.CatalogoId,
                    IdArticulo = articuloExcel.Codigo,
                    Ncm = articuloExcel.NCM,
                    CodigoUnidadDeclarada = articuloExcel.CodigoUnidadDeclarada,
                    CodigoUnidadEstadistica = articuloExcel.CodigoUnidadEstadistica,
                    CodigoUnidadDerEspecifico = articuloExcel.CodigoUnidadEspecifica == "" ? null : articuloExcel.CodigoUnidadEspecifica,
                    CantidadDeclarada = Math.Round(articuloExcel.CantidadDeclarada, 2),
                    CantidadEstadistica = articuloExcel.CantidadEstadistica,
                    CantidadDerEspecifico = articuloExcel.CantidadEspecifica ?? 0,
                    PrecioUnitario = Math.Round((Math.Round(articuloExcel.FobTotal, 2) / Math.Round(articuloExcel.CantidadDeclarada, 2)), 5),
                    Descripcion = articuloExcel.Descripcion,
                    DescripcionRensatix = articuloExcel.DescripcionRensatix,
                    TotalFob = Math.Round(articuloExcel.FobTotal, 2),
                    CodigoPaisOrigen = articuloExcel.CodigoPaisOrigen,
                    CodigoPaisProcedencia = articuloExcel.CodigoPaisProcedencia,
                    CodigoEstadoMercaderia = articuloExcel.EstadoMercaderia,
                    Sufijos = articuloExcel.Sufijos?.ToUpperInvariant(),
                    KgNeto = articuloExcel.KgNeto,
                    KgNetoUnitario = articuloExcel.KgNetoUnitario,
                    Otros = articuloExcel.Otros,
                    BienUso = false,
                    CreadoPor = UsuarioId,
                    NombreCreadoPor = NombreUsuario,
                    CreadoEl = DateTime.Now,
                    ModificadoPor = UsuarioId,
                    NombreModificadoPor = NombreUsuario,
                    ModificadoEl = DateTime.Now,

                    CodigoEAN = articuloExcel.DJCP,
                    Filler = articuloExcel.Filler,

                    InsumosAConsumo = articuloExcel.InsumosAConsumo,
                    InsumosTemporales = articuloExcel.InsumosTemporales,
                    AjusteIncluir = articuloExcel.AjusteIncluir,
                    AjusteDeducir = articuloExcel.AjusteDeducir,
                };


                // Uses the same rounding as TotalFob above, so the caratula total matches its
                // subitems to the cent.
                FobTotal += Math.Round(articuloExcel.FobTotal, 2);
                subitems.Add(subitem);
            }

            #endregion

            #region INSERTAR ARTICULOS EN CATALOGO
            // The catalog is only touched on request. Its writes use the caller's session, so they
            // share the transaction with the subitems.
            if (grabarEnCatalogo)
            {
                // Each client number has its own catalog collection.
                var articulosCatalogoDb =
                    await db.GetCollectionClientePrivenex<ArticuloCatalogo>(this.NroClientePrivenex);

                // Pending inserts and replacements are collected here and sent in one bulk write
                // after the loop, so the catalog is not written row by row.
                var articulosCatalogoNuevos = new List<ArticuloCatalogo>();
                var articulosCatalogoModificados = new List<ArticuloCatalogo>();

                // This pass runs over the same articles as the subitem loop, keyed by the pair
                // CatalogoId and Codigo.
                foreach (ArticuloProcesoExcel articuloExcel in articulosProcesoExcel)
                {
                    // The lookup order is: articles already modified in this run, then the
                    // database, then articles created in this run. The in-memory lists matter
                    // because the database read cannot see entries that are still waiting for the
                    // bulk write.
                    ArticuloCatalogo articuloCatalogo = 
                        articulosCatalogoModificados.FirstOrDefault(a => a.CodigoCatalogo == articuloExcel.CatalogoId &&
                                                                         a.CodigoArticulo == articuloExcel.Codigo);
                    var yaEstaEnLista = articuloCatalogo != null;

                    // If the pair is already in the modified list, this row changes nothing more,
                    // so the values from the first row that modified it remain.
                    if (articuloCatalogo == null)
                    {
                        // Reads through the session, so the read sees the transaction's own
                        // earlier writes.
                        articuloCatalogo =
                            await articulosCatalogoDb.Find(session, a => a.CodigoCatalogo == articuloExcel.CatalogoId &&
                                                                         a.CodigoArticulo == articuloExcel.Codigo)
                                                                         .FirstOrDefaultAsync(CancelToken);

                        // The pair is not in the database. It is either a new article or a repeat
                        // of one already queued for insertion in this run.
                        if (articuloCatalogo == null)
                        {
                            articuloCatalogo =
                                articulosCatalogoNuevos.FirstOrDefault(a => a.CodigoCatalogo == articuloExcel.CatalogoId &&
                                                                            a.CodigoArticulo == articuloExcel.Codigo);
                            // The first occurrence of a new pair creates the entry. Its Ncm is
                            // taken from the file without checking EstadoNCM.
                            if (articuloCatalogo == null)
                            {
                                articulosCatalogoNuevos.Add(new ArticuloCatalogo
                                {
                                    NroClientePrivenex = this.NroClientePrivenex,
                                    CodigoCatalogo = articuloExcel.CatalogoId,
                                    CodigoArticulo = articuloExcel.Codigo,
                                    Ncm = articuloExcel.NCM,
                                    Sufijos = articuloExcel.Sufijos?.ToUpperInvariant(),
                                    KgUnitario = articuloExcel.KgNetoUnitario,
                                    Descripcion = articuloExcel.Descripcion,
                                    DescripcionRensatix = articuloExcel.DescripcionRensatix,
                                    CreadoPor = this.UsuarioId,
                                    NombreCreadoPor = this.NombreUsuario,
                                    CreadoEl = DateTime.Now,
                                    ModificadoPor = this.UsuarioId,
                                    NombreModificadoPor = this.NombreUsuario,
                                    ModificadoEl = DateTime.Now
                                });
                            }
                            else
                            {
                                // A repeated row for a pair created in this run overwrites the
                                // queued entry, so the last such row wins. Ncm is replaced without
                                // checking EstadoNCM.
                                articuloCatalogo.Ncm = articuloExcel.NCM;
                                articuloCatalogo.Sufijos = articuloExcel.Sufijos?.ToUpperInvariant();
                                articuloCatalogo.KgUnitario = articuloExcel.KgNetoUnitario;
                                articuloCatalogo.Descripcion = articuloExcel.Descripcion;
                                articuloCatalogo.DescripcionRensatix = articuloExcel.DescripcionRensatix;
                            }
                        }
                        else
                        {
                            // Solo modificar si cambió algo
                            if (articuloCatalogo.Ncm != articuloExcel.NCM || 
                                articuloCatalogo.Sufijos != articuloExcel.Sufijos ||
                                articuloCatalogo.KgUnitario != articuloExcel.KgNetoUnitario || 
                                articuloCatalogo.Descripcion != articuloExcel.Descripcion ||
                                articuloCatalogo.DescripcionRensatix != articuloExcel.DescripcionRensatix)
                            {
                                // Solo cambiar el Ncm si es valido
                                if (articuloExcel.EstadoNCM == EstadoNcmArticuloProcesoExcel.Archivo)
                                {
                                    // New entries take the file's NCM unconditionally, but
                                    // existing database entries get it only when EstadoNCM is
                                    // Archivo. The other fields and the audit fields are updated
                                    // in every case.
                                    articuloCatalogo.Ncm = articuloExcel.NCM;
                                }

                                articuloCatalogo.Sufijos = articuloExcel.Sufijos?.ToUpperInvariant();
                                articuloCatalogo.KgUnitario = articuloExcel.KgNetoUnitario;
                                articuloCatalogo.Descripcion = articuloExcel.Descripcion;
                                articuloCatalogo.DescripcionRensatix = articuloExcel.DescripcionRensatix;
                                articuloCatalogo.ModificadoPor = this.UsuarioId;
                                articuloCatalogo.NombreModificadoPor = this.NombreUsuario;
                                articuloCatalogo.ModificadoEl = DateTime.Now;

                                // Only entries that actually changed are queued for replacement.
                                // An unchanged database entry is not queued, so a later row with
                                // the same pair reads it from the database again.
                                if (!yaEstaEnLista)
                                    articulosCatalogoModificados.Add(articuloCatalogo);
                            }
                        }
                    }
                }

                        // Inserts are queued before replacements. Each replacement matches on
                        // CodigoCatalogo and CodigoArticulo only and swaps in the whole in-memory
                        // document.
                        var bulkOperations = new List<WriteModel<ArticuloCatalogo>>();
                        foreach (var item in articulosCatalogoNuevos)
                            bulkOperations.Add(new InsertOneModel<ArticuloCatalogo>(item));

                        foreach (var item in articulosCatalogoModificados)
                            bulkOperations.Add(new ReplaceOneModel<ArticuloCatalogo>(
                                                    Builders<ArticuloCatalogo>.Filter.Where(a => a.CodigoCatalogo == item.CodigoCatalogo &&
                                                                                                 a.CodigoArticulo == item.CodigoArticulo), item));

                        // The MongoDB driver rejects a bulk write with no requests, so the call is
                        // skipped when nothing changed.
                        if (bulkOperations.Any())
                        {
                            // An unacknowledged result throws, which ends the surrounding
                            // transaction lambda with an exception.
                            var result = await articulosCatalogoDb.BulkWriteAsync(session, bulkOperations, null, CancelToken);

                            if (!result.IsAcknowledged)
                                throw new Exception("Error al agregar articulos al catalogo");
                        }
            }
            #endregion
            // The subitems are returned unsaved; the callers insert them after saving the
            // caratula.
            return (subitems, FobTotal);
        }

        /// <summary>
        /// Returns (true, null) on success and (false, message) on validation failures. Lock and
        /// blocked-caratula problems are thrown as exceptions instead of being returned.
        /// </summary>
        public async Task<(bool ok, string msg)> GenerarCarpetaZaltanoProcesoExcel(string EmpresaId, string CarpetaExcel, string CarpetaZaltano,
                                                                                   string Subregimen, string CodigoTipoOperacion, bool Sobreescribir, bool GrabarEnCatalogo,
                                                                                   System.Threading.CancellationToken CancelToken)
        {
            #region VALIDACIONES
            // Subregimen is only checked in overwrite mode. These checks run before the
            // transaction starts, so a failure here opens no session.
            if (Sobreescribir)
            {
                if (string.IsNullOrWhiteSpace(Subregimen))
                    return (false, "Debe enviar Subregimen si se va a sobreescribir la carpeta");

                // A null lookup result is treated as an unknown subregimen code.
                var subregimen = await GetSubregimen(Subregimen, CancelToken);
                if (subregimen == null)
                    return (false, $"El subregimen {Subregimen} no es valido");
            }
            #endregion

            // Everything after this runs in one session. The lambda commits explicitly at the end,
            // and its early returns happen before that commit.
            return await db.RunWithTransactionAsync(async session =>
            {
                #region VALIDACIONES DENTRO DE LA TRANSACCION
                // The caratula lock for the target folder must be obtained before anything is read
                // or written; failing to get it throws UsuarioNoObtuvoLockException.
                var hayLock = await ObtenerLockInterno(EmpresaId, CarpetaZaltano, null, Models.TipoLock.Caratula,
                                                        CancelToken, false);
                
                if (!hayLock)
                    throw new UsuarioNoObtuvoLockException();

                var caratulasZaltanoDb =
                    await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                // Projects only the Bloqueada flag. Comparing it with true means a target caratula
                // that does not exist yet does not block the operation.
                var caratulaBloqueada = await caratulasZaltanoDb.Find(session, c => c.EmpresaId == EmpresaId &&
                                                                     c.Carpeta == CarpetaZaltano)
                                                .Project(c => c.Bloqueada)
                                                .FirstOrDefaultAsync(CancelToken);
                if (caratulaBloqueada == true)
                    throw new CaratulaBloqueadaException();
                #endregion

                CaratulaProcesoExcel caratulaExcel =
                    await (await db.GetCollectionClientePrivenex<CaratulaProcesoExcel>(NroClientePrivenex))
                                   .Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == CarpetaExcel)
                                   .FirstOrDefaultAsync(CancelToken);

                var articulosExcel =
                    await (await db.GetCollectionClientePrivenex<ArticuloProcesoExcel>(NroClientePrivenex))
                                 .Find(session, a => a.EmpresaId == EmpresaId && a.Carpeta == CarpetaExcel)
                                 .ToListAsync(CancelToken);

                // A missing Excel caratula and a caratula without articles get the same message.
                if (caratulaExcel == null || articulosExcel == null || !articulosExcel.Any())
                    return (false, $"La caratula {CarpetaExcel} de la empresa {EmpresaId} no existe en el cliente privenex {NroClientePrivenex}");

                // A single article whose state is not OK rejects the whole folder before anything
                // is written.
                if (articulosExcel.Any(a => a.EstadoArticulo != EstadoArticuloProcesoExcel.OK))
                    return (false, $"Hay articulos con errores en la caratula");


                // Catalog writes, when requested, happen here, before the Zaltano caratula is
                // created or checked.
                var (subitems, fobTotal) = await CrearSubitemsZaltanoDeArticulosProcesoExcel(session, EmpresaId, CarpetaZaltano, articulosExcel, GrabarEnCatalogo, CancelToken);


                var subitemsDb =
                    await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

                // The full target caratula is read again here to choose between creating it and
                // appending to it.
                var caratulaZaltano = await caratulasZaltanoDb.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == CarpetaZaltano)
                                                            .FirstOrDefaultAsync(CancelToken);
                // With no overwrite and an existing caratula, that caratula and its subitems stay
                // as they are. The new subitems are added to them, and this method does not change
                // the caratula's TotalFob.
                if (Sobreescribir || caratulaZaltano == null)
                {
                    TipoOperacion tipoOperacion = null;

                    // An unknown CodigoTipoOperacion leaves TipoOperacion null but is still stored
                    // as CodigoTipoOperacion.
                    if (!string.IsNullOrWhiteSpace(CodigoTipoOperacion))
                    {
                        var tiposOperacionCol = await db.GetCollectionClientePrivenex<TipoOperacion>(NroClientePrivenex);
                        var busquedaTipoOperacion = tiposOperacionCol.Find(session, t => t.EmpresaId == EmpresaId && t.Codigo == CodigoTipoOperacion);
                        tipoOperacion = await busquedaTipoOperacion.FirstOrDefaultAsync(CancelToken);
                    }

                    // A caratula built from scratch has state Ninguno, a TotalFob equal to the new
                    // subitems' sum, and an operation type that can be changed later.
                    caratulaZaltano = new CaratulaZaltano
                    {
                        NroClientePrivenex = NroClientePrivenex,
                        Carpeta = CarpetaZaltano,
                        EmpresaId = EmpresaId,
                        CodigoSubregimen = Subregimen,
                        CreadoPor = UsuarioId,
                        NombreCreadoPor = NombreUsuario,
                        CreadoEl = DateTime.Now,
                        ModificadoPor = UsuarioId,
                        NombreModificadoPor = NombreUsuario,
                        ModificadoEl = DateTime.Now,
                        TotalFob = fobTotal,
                        Estado = EstadoCaratula.Ninguno,
                        TipoOperacion = tipoOperacion?.Descripcion,
                        CodigoTipoOperacion = CodigoTipoOperacion,
                        PermitirModificarTipoOperacion = true
                    };

                    // Deleting the folder's old subitems before the upsert makes overwrite replace
                    // the contents instead of appending to them.
                    var delResult = await subitemsDb.DeleteManyAsync(session, s => s.EmpresaId == caratulaZaltano.EmpresaId &&
                                                                                   s.Carpeta == caratulaZaltano.Carpeta, null, CancelToken);
                    // An unacknowledged delete throws, so the folder is never saved with a mix of
                    // old and new subitems.
                    if (!delResult.IsAcknowledged)
                        throw new Exception($"Error al insertar carpeta {caratulaZaltano.Carpeta} de empresa " +
                            $"{caratulaZaltano.EmpresaId} de cliente privenex {NroClientePrivenex}");

                    // The upsert matches on EmpresaId and Carpeta, so it either creates the
                    // caratula or replaces the existing one.
                    await caratulasZaltanoDb.UpsertAsync(c => c.EmpresaId == caratulaZaltano.EmpresaId &&
                                                             c.Carpeta == caratulaZaltano.Carpeta, caratulaZaltano, CancelToken);
                }

                // This runs in both branches, so an existing folder that is not overwritten
                // receives the new subitems as well.
                await InsertSubitemsImpl(session, EmpresaId, CarpetaZaltano, subitems, CancelToken);


                // The commit is part of the lambda itself, so every write above becomes durable
                // only when this call returns.
                await session.CommitTransactionAsync(CancelToken);
                // The null message means success.
                return (true, null);
            }, CancelToken);
        }
        /// <summary>
        /// Returns the generated folder name as the third value on success and null on failure.
        /// </summary>
        public async Task<(bool ok, string msg, string carpetaZaltano)> GenerarCarpetaZaltanoProcesoExcelAutonumerico(
                                                string EmpresaId, string CarpetaExcel, string Subregimen, string CodigoTipoOperacion,
                                                 bool GrabarEnCatalogo, System.Threading.CancellationToken CancelToken)
        {
            #region VALIDACIONES
            // Subregimen is always required here, because every call creates a new caratula.
            if (string.IsNullOrWhiteSpace(Subregimen))
                return (false, "Debe enviar Subregimen si se va a sobreescribir la carpeta", null);

            // An unknown subregimen is rejected before any session is opened.
            var subregimen = await GetSubregimen(Subregimen, CancelToken);
            if (subregimen == null)
                return (false, $"El subregimen {Subregimen} no es valido", null);
            #endregion

            try
            {
                // The explicit tuple type lets each return inside the lambda use the plain
                // three-value form.
                return await db.RunWithTransactionAsync<(bool, string, string)>(async session =>
                {
                    var caratulasZaltanoDb =
                        await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

                    CaratulaProcesoExcel caratulaExcel =
                        await (await db.GetCollectionClientePrivenex<CaratulaProcesoExcel>(NroClientePrivenex))
                                       .Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == CarpetaExcel)
                                       .FirstOrDefaultAsync(CancelToken);

                    var articulosExcel =
                        await (await db.GetCollectionClientePrivenex<ArticuloProcesoExcel>(NroClientePrivenex))
                                     .Find(session, a => a.EmpresaId == EmpresaId && a.Carpeta == CarpetaExcel)
                                     .ToListAsync(CancelToken);

                    // This uses the same missing-caratula and empty-article rule as the named
                    // variant.
                    if (caratulaExcel == null || articulosExcel == null || !articulosExcel.Any())
                        return (false, $"La caratula {CarpetaExcel} de la empresa {EmpresaId} no existe " +
                                $"en el cliente privenex {NroClientePrivenex}", null);

                    // Any article whose state is not OK stops the process before a folder name is
                    // taken.
                    if (articulosExcel.Any(a => a.EstadoArticulo != EstadoArticuloProcesoExcel.OK))
                        return (false, $"Hay articulos con errores en la caratula", null);


                    // The folder name is generated inside the session, after the Excel data has
                    // been checked. The generator also reports whether the name mask contains the
                    // type; that flag is used below.
                    var (ok, mensajeError, CarpetaZaltano, mascaraTieneTipo)
                        = await GenerarNombreNuevaCarpetaAutonumerico(session, EmpresaId, CodigoTipoOperacion, CancelToken);

                    // A naming failure is returned with the generator's message.
                    if (!ok)
                        return (false, mensajeError, null);

                    // Subitems are built only now because each one carries the generated folder
                    // name.
                    var (subitems, fobTotal) = await CrearSubitemsZaltanoDeArticulosProcesoExcel(session, EmpresaId, CarpetaZaltano, articulosExcel, GrabarEnCatalogo, CancelToken);

                    var subitemsDb =
                        await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);

                    // A missing or unknown code leaves the type description null.
                    TipoOperacion tipoOperacion = null;
                    if (!string.IsNullOrWhiteSpace(CodigoTipoOperacion))
                    {
                        var tipoOperacionCol =
                            await db.GetCollectionClientePrivenex<TipoOperacion>(NroClientePrivenex);

                        tipoOperacion = await tipoOperacionCol.Find(session, t => t.EmpresaId == EmpresaId &&
                                                                                  t.Codigo == CodigoTipoOperacion)
                                                              .FirstOrDefaultAsync(CancelToken);
                    }

                    // PermitirModificarTipoOperacion is false when the generator reported
                    // mascaraTieneTipo, and true otherwise.
                    var caratulaZaltano = new CaratulaZaltano
                    {
                        NroClientePrivenex = NroClientePrivenex,
                        Carpeta = CarpetaZaltano,
                        EmpresaId = EmpresaId,
                        CodigoSubregimen = Subregimen,
                        CreadoPor = UsuarioId,
                        NombreCreadoPor = NombreUsuario,
                        CreadoEl = DateTime.Now,
                        ModificadoPor = UsuarioId,
                        NombreModificadoPor = NombreUsuario,
                        ModificadoEl = DateTime.Now,
                        TotalFob = fobTotal,
                        Estado = EstadoCaratula.Ninguno,
                        TipoOperacion = tipoOperacion?.Descripcion,
                        PermitirModificarTipoOperacion = !mascaraTieneTipo,
                        CodigoTipoOperacion = CodigoTipoOperacion
                    };

                    // The folder name is newly generated, so this upsert is expected to create the
                    // caratula; no earlier subitems are deleted.
                    await caratulasZaltanoDb.UpsertAsync(c => c.EmpresaId == caratulaZaltano.EmpresaId &&
                                                             c.Carpeta == caratulaZaltano.Carpeta, caratulaZaltano, CancelToken);

                    // Subitems are inserted after the caratula, in the same session.
                    await InsertSubitemsImpl(session, EmpresaId, CarpetaZaltano, subitems, CancelToken);

                    // This commit makes the caratula, the subitems and any catalog changes durable
                    // together.
                    await session.CommitTransactionAsync(CancelToken);

                    // The generated name is returned so the caller knows which folder was created.
                    return (true, null, CarpetaZaltano);

                }, CancelToken);
            }
            catch(ErrorInternoException ex)
            {
                // Only ErrorInternoException is turned into a failure tuple; any other exception
                // still propagates to the caller.
                return (false, ex.Message, null);
            }
        }
    }
}
