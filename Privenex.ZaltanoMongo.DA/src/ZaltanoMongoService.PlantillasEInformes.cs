using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.Informes;
using Privenex.ZaltanoMongo.DA.Models.MOA;
using Privenex.Util.Ale;
using AutoMapper;
using Microsoft.Extensions.Logging;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Threading.Tasks;
using static MongoDB.Driver.WriteConcern;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        #region TareasCaratula
        public async Task DeleteTareaCaratula(string Id, CancellationToken cancellation)
        {
            var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var tareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);

            await db.RunWithTransactionAsync(async session =>
            {
                // FirstAsync throws if the id is not found, so a missing task aborts before the
                // lock is requested.
                var tarea = await tareas.Find(session, t => t.Id == Id).FirstAsync(cancellation);

                // The lock is checked inside the transaction, after reading the task, because the
                // folder to lock is only known from the task itself.
                if (!await ObtenerLockInterno(tarea.EmpresaId, tarea.Carpeta, null, TipoLock.Caratula, cancellation, false))
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                await tareas.DeleteOneAsync(session, t => t.Id == Id, cancellationToken: cancellation);

                // Touching the folder's modification fields records who removed the task; it
                // matches by company and folder, not by id.
                await caratulas.UpdateOneAsync(session,
                                    c => c.EmpresaId == tarea.EmpresaId && c.Carpeta == tarea.Carpeta,
                                    Builders<CaratulaZaltano>.Update
                                        .Set(c => c.ModificadoPor, UsuarioId)
                                        .Set(c => c.NombreModificadoPor, NombreUsuario)
                                        .Set(c => c.ModificadoEl, DateTime.Now),
                                    cancellationToken: cancellation);

                // The commit is explicit; without it the deletion and the folder touch would not
                // persist.
                await session.CommitTransactionAsync(cancellation);
            }, cancellation);
        }
        #endregion

        #region PlantillasCaratula
        public async Task<List<PlantillaCaratula>> SelectPlantillasCaratula(string EmpresaId, CancellationToken cancellationToken)
        {
            var data = await (await db.GetCollectionClientePrivenex<PlantillaCaratula>(NroClientePrivenex))
                                    .Find(p => p.EmpresaId == EmpresaId)
                                    .ToListAsync(cancellationToken);
            return data;
        }

        public async Task InsertPlantillaCaratula(PlantillaCaratula plantillaCaratula, CancellationToken cancellationToken)
        {
            var collectionPlantillas = await db.GetCollectionClientePrivenex<PlantillaCaratula>(NroClientePrivenex);

            // The client number is stamped before the upsert so the stored template always belongs
            // to the current client.
            plantillaCaratula.NroClientePrivenex = NroClientePrivenex;
            // Templates are keyed by company and name, so saving one with an existing name
            // replaces it instead of adding a duplicate.
            await collectionPlantillas.UpsertAsync(
                p => p.EmpresaId == plantillaCaratula.EmpresaId && p.Nombre == plantillaCaratula.Nombre,
                plantillaCaratula,
                cancellationToken);
        }

        public async Task DeletePlantillaCaratula(string EmpresaId, string Nombre, CancellationToken cancellationToken)
        {
            var plantillas = await db.GetCollectionClientePrivenex<PlantillaCaratula>(NroClientePrivenex);

            // Deletes at most one template; a missing name is not an error.
            await plantillas.DeleteOneAsync(p => p.EmpresaId == EmpresaId && p.Nombre == Nombre, cancellationToken);
        }

#if ZALTANO_OTRA_VERSION
        public async Task<PlantillaCaratula> CargarPlantillaEnCaratula(string EmpresaId, string NombrePlantilla, string Carpeta, bool SoloTareas, CancellationToken cancellationToken)
        {
            // The folder lock is taken before the transaction starts, so a refused lock throws
            // without opening a session.
            if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, cancellationToken, false))
            {
                throw new UsuarioNoObtuvoLockException();
            }

            var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var plantillas = await db.GetCollectionClientePrivenex<PlantillaCaratula>(NroClientePrivenex);
            var tareas = await db.GetCollectionClientePrivenex<TareaCaratula>(NroClientePrivenex);

            return await db.RunWithTransactionAsync(async session =>
            {
                // Defaults used when SoloTareas is true: every flag stays null, so conditions that
                // test "== true" or "== false" never match. Only IngresarEnC, which also accepts
                // null, and the unconditional identifiers still produce tasks.
                var datosCaratula = new
                {
                    RespondeA = "",
                    VendedorId = "",
                    ExisteSYDELIA = (bool?)null, 
                    ExisteSIMI = (bool?)null,
                    TieneFiscalizacionImportacion = (bool?)null,
                    TieneFiscalizacionExportacion = (bool?)null,
                    TieneAltaEnALE = (bool?)null,
                    TieneCDC = (bool?)null,
                    TieneDJdeImportacion = (bool?)null,
                    TieneDJdeExportacion = (bool?)null
                };

                // The folder is read only when its fields will be updated too; FirstAsync throws
                // if the folder does not exist, aborting the transaction before any task is
                // inserted.
                if (!SoloTareas)
                {
                    datosCaratula = await caratulas
                                            .Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta)
                                            .Project(c => new
                                            {
                                                c.RespondeA,
                                                c.VendedorId,
                                                c.ExisteSYDELIA,
                                                c.ExisteSIMI,
                                                c.TieneFiscalizacionImportacion,
                                                c.TieneFiscalizacionExportacion,
                                                c.TieneAltaEnALE,
                                                c.TieneCDC,
                                                c.TieneDJdeImportacion,
                                                c.TieneDJdeExportacion
                                            })
                                            .FirstAsync(cancellationToken);
                }

                var plantilla = await plantillas
                                .Find(session, p => p.EmpresaId == EmpresaId && p.Nombre == NombrePlantilla)
                                .FirstAsync(cancellationToken);

                // One timestamp for creation, modification and due-date base keeps all tasks from
                // one application consistent.
                var createdOn = DateTime.Now;

                // Maps a recipient type to the responsible user: ResponsableCaratula takes the
                // folder's RespondeA, EjecutivoCuenta takes its VendedorId, and every other type
                // keeps the template's own ResponsableId.
                Func<TipoDestinatario, string, string> LocalGetIdResponsable = (tipoDestinatario, defaultValue) =>
                {
                    return tipoDestinatario switch
                    {
                        TipoDestinatario.Operaciones => defaultValue,
                        TipoDestinatario.Administrativo => defaultValue,
                        TipoDestinatario.ResponsableCaratula => datosCaratula.RespondeA,
                        TipoDestinatario.EjecutivoCuenta => datosCaratula.VendedorId,
                        _ => defaultValue,
                    };
                };

                // Only template tasks with one of these identifiers are created; a null identifier
                // or Manual never produces a task, and the conditional ones depend on the folder's
                // flags (or on the all-null defaults when SoloTareas is true).
                var lstTareas = from t in plantilla.Tareas
                                where t.IdentificadorTarea != null
                                    && t.IdentificadorTarea != TipoTareaWebAp.Manual
                                    && (
                                        t.IdentificadorTarea == TipoTareaWebAp.AnalisisDeVoluminosaOVencimientoLegal
                                        || t.IdentificadorTarea == TipoTareaWebAp.CargarObservacionesCDCEnCarpeta
                                        || t.IdentificadorTarea == TipoTareaWebAp.PresentarSimi
                                        || t.IdentificadorTarea == TipoTareaWebAp.SubsanaObservacionesSimi

                                        || (t.IdentificadorTarea == TipoTareaWebAp.IngresarEnC && (datosCaratula.ExisteSYDELIA == false || datosCaratula.ExisteSYDELIA == null))

                                        || (t.IdentificadorTarea == TipoTareaWebAp.ImportacionNacionalizacionEnfrentarFiscalizaciones && datosCaratula.TieneFiscalizacionImportacion == true)
                                        || (t.IdentificadorTarea == TipoTareaWebAp.ExportacionContestarEmplazamiento && datosCaratula.TieneFiscalizacionExportacion == true)
                                        || (t.IdentificadorTarea == TipoTareaWebAp.ImportacionNacionalizacionTramitarSolicitudAntidumping && datosCaratula.TieneFiscalizacionImportacion == true)

                                        || (t.IdentificadorTarea == TipoTareaWebAp.ImportacionNacionalizacionPresentarDJdeComercializacion && datosCaratula.TieneDJdeImportacion == true && datosCaratula.TieneAltaEnALE == false)
                                        || (t.IdentificadorTarea == TipoTareaWebAp.ExportacionPresentarDJdeComercializacion && datosCaratula.TieneDJdeExportacion == true && datosCaratula.TieneAltaEnALE == false)
                                    )
                                let fechaVencimiento = createdOn.AddDays(t.DiasVencimiento)
                                select new TareaCaratula
                                {
                                    EmpresaId = EmpresaId,
                                    Carpeta = Carpeta,
                                    Comentario = t.Comentario,
                                    CreadoPor = UsuarioId,
                                    NombreCreadoPor = NombreUsuario,
                                    CreadoEl = createdOn,
                                    FechaVencimientoRaw = fechaVencimiento,
                                    ModificadoPor = UsuarioId,
                                    NombreModificadoPor = NombreUsuario,
                                    ModificadoEl = createdOn,
                                    NroClientePrivenex = NroClientePrivenex,
                                    Prioridad = t.Prioridad,
                                    PuedeSerModificadoConCarpetaCerrada = t.PuedeSerModificadoConCarpetaCerrada,
                                    ResponsableId = LocalGetIdResponsable(t.TipoDestinatario, t.ResponsableId),
                                    ResponsableRol = LocalGetIdResponsable(t.TipoDestinatario, t.ResponsableId) == t.ResponsableId && t.ResponsableRol == "Responsable" ? "" : t.ResponsableRol,
                                    EnvioEmailResponsable = t.EnvioEmailResponsable,
                                    TipoTarea = t.TipoTarea,
                                    IdentificadorTarea = t.IdentificadorTarea,
                                    TipoDestinatario = t.TipoDestinatario,
                                    TareaAlterna = IdentificadorTareaAlterna(t.IdentificadorTarea, datosCaratula.ExisteSYDELIA)
                                };

                // The query is deferred, so it is enumerated here, inside the session; an empty
                // batch is skipped, as InsertManyAsync rejects it.
                var listaTareas = lstTareas.ToList();
                if (listaTareas.Count > 0)
                {
                    await tareas.InsertManyAsync(session, listaTareas, cancellationToken: cancellationToken);
                }

                if (!SoloTareas)
                {
                    // For company "000019" tasks are still inserted, but the template's field
                    // values are never written to the folder.
                    if (EmpresaId != "000019")
                    {
                        // Each field's Tipo is resolved as a "System." type name; an unknown name
                        // leaves the value as stored, while a known one converts it and throws if
                        // the text does not convert, aborting the transaction.
                        var campos = from c in plantilla.Campos
                                     let tipoObjeto = Type.GetType("System." + c.Tipo)
                                     let valorCSharp = tipoObjeto == null ? c.Valor : Convert.ChangeType(c.Valor, tipoObjeto)
                                     select new
                                     {
                                         c.Nombre,
                                         Valor = valorCSharp
                                     };

                        var updateBuilder = Builders<CaratulaZaltano>
                                                .Update
                                                .Set(c => c.ModificadoPor, UsuarioId)
                                                .Set(c => c.NombreModificadoPor, NombreUsuario)
                                                .Set(c => c.ModificadoEl, DateTime.Now);

                        foreach (var campo in campos)
                        {
                            // Field names are used as raw document paths, so a template can set
                            // any folder field; a repeated name makes the update conflict.
                            updateBuilder = updateBuilder.Set(campo.Nombre, campo.Valor);
                        }

                        await caratulas.UpdateOneAsync(session,
                                           c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
                                           updateBuilder,
                                           cancellationToken: cancellationToken);
                    }
                }

                // Commit explicitly inside the callback; the returned template is what callers
                // receive even when no folder fields were set.
                await session.CommitTransactionAsync(cancellationToken);

                return plantilla;
            }, cancellationToken);
        }
#endif
        #endregion

        public async Task<(List<FilaInformeSIMI> Filas, int CantidadTotal)> SelectInformeSIMIPaginado(DateTime? FechaDesde, DateTime? FechaHasta, string CuitCliente, string CodigoVendedor, string NroCarpeta, string VuestraReferencia, string EstadoSimi, int Desde, int Hasta, CancellationToken cancellationToken)
        {
            var declaraciones = await db.GetCollectionClientePrivenex<DeclaracionMOA>(NroClientePrivenex);

            var query = declaraciones
                            .AsQueryable()
                            .Where(d =>
                                (d.Destinacion == "SIMI" || d.Destinacion == "SIRA") &&
                                d.IdentificadorPropio != null &&
                                d.IdentificadorPropio != "" &&
                                d.FechaAperturaCarpeta != null
                            );

            // The date range applies only when both ends are given; the upper bound is exclusive,
            // so a whole day needs the next midnight as FechaHasta.
            if (FechaDesde != null && FechaHasta != null)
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

            if (!string.IsNullOrWhiteSpace(NroCarpeta))
            {
                // Folder and reference filters are case-insensitive substring matches.
                query = query.Where(d => d.IdentificadorPropio.ToUpper().Contains(NroCarpeta.ToUpper()));
            }

            if (!string.IsNullOrWhiteSpace(VuestraReferencia))
            {
                query = query.Where(d => d.IdentificadorExterno.ToUpper().Contains(VuestraReferencia.ToUpper()));
            }

            if (!string.IsNullOrWhiteSpace(EstadoSimi))
            {
                query = query.Where(d => d.Estado == EstadoSimi);
            }

            // The page is taken after ordering by opening date, newest first, so pages stay stable
            // across calls.
            var declaracionesPaginadas = await query
                                            .OrderByDescending(d => d.FechaAperturaCarpeta)
                                            .Paginado(Desde, Hasta)
                                            .ToListAsync(cancellationToken);

            // The total counts every match of the filtered query, not just the page, so the caller
            // can compute the page count.
            var cantidadTotal = await query.CountAsync(cancellationToken);

            // Query para obtener la fecha de arribo de la carpeta
            var caratulasABuscar = declaracionesPaginadas.Where(d => !string.IsNullOrWhiteSpace(d.IdentificadorPropio)).Select(d => d.IdentificadorPropio).Distinct().ToList();
            // Arrival dates come from the folders of the current page only, one lookup for all its
            // distinct folder numbers.
            var caratulas = await (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex))
                                    .Find(c => 
                                        caratulasABuscar.Contains(c.Carpeta)
                                    )
                                    .ToListAsync(cancellationToken);

            var filas = new List<FilaInformeSIMI>();
            foreach (var declaracion in declaracionesPaginadas)
            {
                // A declaration whose folder is not found gets a null arrival date rather than
                // failing.
                var fechaArriboCaratula = caratulas.FirstOrDefault(c => c.Carpeta == declaracion.IdentificadorPropio)?.FechaArriboAprox;

                filas.Add(new FilaInformeSIMI
                {
                    FechaAperturaCarpeta = declaracion.FechaAperturaCarpeta,
                    NroCarpeta = declaracion.IdentificadorPropio,
                    NombreCliente = declaracion.DescImpoExpo,
                    NombreVendedor = declaracion.DescVendedor,
                    Referencia = declaracion.IdentificadorExterno,
                    NroSimi = declaracion.NroDespacho,
                    FechaOficSimi = declaracion.FechaOficializacion,
                    EstadoSimi = declaracion.Estado,
                    TieneSYDELIA = declaracion.TieneSYDELIA,
                    FechaVencimientoSimi = declaracion.FechaVencimientoSIMI,
                    FechaArribo = fechaArriboCaratula,
                    CuitCliente = declaracion.CuitImpoExpo,
                    CodigoVendedor = declaracion.CodigoVendedor,
                    TramiteSYDELIA = declaracion.TramiteSydeliaSolicitudContacto,
                    MensajeSYDELIA = declaracion.MensajeSydeliaSolicitudContacto,
                    Prorroga = declaracion.TramiteProrrogaSolicitudContacto,
                    EstadoProrroga = declaracion.EstadoProrrogaSolicitudContacto,
                    ObservacionesProrroga = declaracion.ObservacionesProrrogaSolicitudContacto
                });
            }

            return (filas, cantidadTotal);
        }

        public async Task<(List<FilaInformeIndicadores> Filas, int CantidadTotal)> SelectInformeIndicadoresPaginado(DateTime? FechaAperturaDesde, DateTime? FechaAperturaHasta, DateTime? FechaArriboDesde, DateTime? FechaArriboHasta, DateTime? FechaOficDesde, DateTime? FechaOficHasta, int Desde, int Hasta, CancellationToken cancellationToken)
        {
            var declaraciones = await db.GetCollectionClientePrivenex<DeclaracionMOA>(NroClientePrivenex);

            // Only import declarations with a folder number and opening date are reported.
            var query = declaraciones
                            .AsQueryable()
                            .Where(d =>
                                d.TipoDestinacion == "I" &&
                                d.IdentificadorPropio != null &&
                                d.IdentificadorPropio != "" &&
                                d.FechaAperturaCarpeta != null
                            );

            // Each range filter applies only when both of its ends are given; every upper bound is
            // exclusive.
            if (FechaAperturaDesde != null && FechaAperturaHasta != null)
            {
                query = query.Where(d => d.FechaAperturaCarpeta >= FechaAperturaDesde && d.FechaAperturaCarpeta < FechaAperturaHasta);
            }

            if (FechaArriboDesde != null && FechaArriboHasta != null)
            {
                query = query.Where(d => d.FechaArribo >= FechaArriboDesde && d.FechaArribo < FechaArriboHasta);
            }

            if (FechaOficDesde != null && FechaOficHasta != null)
            {
                query = query.Where(d => d.FechaOficializacion >= FechaOficDesde && d.FechaOficializacion < FechaOficHasta);
            }

            var declaracionesPaginadas = await query
                                            .OrderByDescending(d => d.FechaAperturaCarpeta)
                                            .Paginado(Desde, Hasta)
                                            .ToListAsync(cancellationToken);

            // Counted over the whole filtered query, independent of Desde and Hasta.
            var cantidadTotal = await query.CountAsync(cancellationToken);

            var filas = new List<FilaInformeIndicadores>();
            foreach (var declaracion in declaracionesPaginadas)
            {
                filas.Add(new FilaInformeIndicadores
                {
                    FechaAperturaCarpeta = declaracion.FechaAperturaCarpeta,
                    NroCarpeta = declaracion.IdentificadorPropio,
                    NombreCliente = declaracion.DescImpoExpo,
                    NombreVendedor = declaracion.DescVendedor,
                    Referencia = declaracion.IdentificadorExterno,
                    FechaOficSimi = declaracion.FechaOficSIMI,
                    FechaOfic = declaracion.FechaOficializacion,
                    FechaArribo = declaracion.FechaArribo,
                    FechaAutorizado = declaracion.FechaEstadoAUTO,
                    FechaCancelado = declaracion.FechaEstadoCANC,
                    FechaPresentado = declaracion.FechaEstadoPRES,
                    CuitCliente = declaracion.CuitImpoExpo,
                    CodigoVendedor = declaracion.CodigoVendedor,
                    TotalFob = declaracion.FobImporte,
                    CuitDespachante = declaracion.CuitDespachante,
                    NombreDespachante = declaracion.DescripcionDespachante,
                    NroDespacho = declaracion.NroDespacho,
                    Facturado = false
                });
            }

            return (filas, cantidadTotal);
        }
    }
}
