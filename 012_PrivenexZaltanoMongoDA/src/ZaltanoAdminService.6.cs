using Privenex.ZaltanoMongo.DA.Models;
using Microsoft.Extensions.Logging;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {

        async Task MigrarCaratulas(IClientSessionHandle session)
        {
            if (caratulas?.Any() == true)
            {
                logger?.LogInformation("Insertando caratulas");

                var existentes = await caratulasDb
                .Find(session, _ => true)
                .Project(c => new { c.EmpresaId, c.Carpeta })
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<CaratulaZaltano>>();
                var subitemWrites = new List<WriteModel<Subitem>>();
                var subitemDeletes = new List<WriteModel<Subitem>>();

                foreach (var caratula in caratulas)
                {
                    subitems = subitems ?? Enumerable.Empty<Subitem>();

                    if (existentes.Contains(
                        new {
                        caratula.EmpresaId,
                        caratula.Carpeta }) == false)
                    {
                        caratula.Estado = EstadoCaratula.Ninguno;
                        writes.Add(new InsertOneModel<CaratulaZaltano>(caratula));

                        var subitemsToAdd = subitems.Where(
                            s => s.EmpresaId == caratula.EmpresaId
                            && s.Carpeta == caratula.Carpeta).ToList();

                        subitemDeletes.Add(new DeleteManyModel<Subitem>(
                            Builders<Subitem>.Filter.Where(
                                s => s.EmpresaId == caratula.EmpresaId
                                && s.Carpeta == caratula.Carpeta)));

                        subitemWrites.AddRange(
                            subitemsToAdd.Select(s => new InsertOneModel<Subitem>(s)));
                    }
                }

                if (writes.Count > 0)
                    await caratulasDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                if (subitemDeletes.Count > 0)
                {
                    await subitemsDb.BulkWriteAsync(session, subitemDeletes, cancellationToken: CancelToken);
                }

                if (subitemWrites.Count > 0)
                    await subitemsDb.BulkWriteAsync(session, subitemWrites, cancellationToken: CancelToken);

                logger?.LogInformation("Caratulas insertadas OK");
                subitemDeletes = null;
                subitemWrites = null;
            }

            if (vendedores?.Any() == true)
            {
                logger?.LogInformation("Insertando vendedores");

                var existentes = await vendedoresDb
                .Find(session, _ => true)
                .Project(v => v.Codigo)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Vendedor>>();

                foreach (var vendedor in vendedores)
                    if (existentes.Contains(vendedor.Codigo) == false)
                        writes.Add(new InsertOneModel<Vendedor>(vendedor));

                if (writes.Count > 0)
                    await vendedoresDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Vendedores insertados OK");
            }

            if (despachantes?.Any() == true)
            {

                logger?.LogInformation("Insertando despachantes");

                var existentes = await despachantesDb
                .Find(session, _ => true)
                .Project(d => d.CUIT)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Despachante>>();

                foreach (var despachante in despachantes)
                    if (existentes.Contains(despachante.CUIT) == false)
                        writes.Add(new InsertOneModel<Despachante>(despachante));

                if (writes.Count > 0)
                    await despachantesDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Despachantes insertados OK");
            }

            if (importadores?.Any() == true)
            {
                logger?.LogInformation("Insertando importadores");

                var existentes = await importadoresDb
                .Find(session, _ => true)
                .Project(i => i.CUIT)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Importador>>();

                foreach (var importador in importadores)
                    if (existentes.Contains(importador.CUIT) == false)
                        writes.Add(new InsertOneModel<Importador>(importador));

                if (writes.Count > 0)
                    await importadoresDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Importadores insertados OK");
            }

            if (catalogos?.Any() == true)
            {
                logger?.LogInformation("Insertando catalogos");
                articulos = articulos ?? Enumerable.Empty<ArticuloCatalogo>();

                var existentes = await catalogosDb
                .Find(session, _ => true)
                .Project(c => c.Codigo)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<Catalogo>>();
                var articuloWrites = new List<WriteModel<ArticuloCatalogo>>();
                var articuloDeletes = new List<WriteModel<ArticuloCatalogo>>();

                foreach (var catalogo in catalogos)
                {
                    if (existentes.Contains(catalogo.Codigo) == false)
                    {
                        catalogo.CreadoPor = UsuarioId;
                        catalogo.CreadoEl = DateTime.Now;
                        catalogo.ModificadoPor = UsuarioId;
                        catalogo.ModificadoEl = DateTime.Now;
                        writes.Add(new InsertOneModel<Catalogo>(catalogo));

                        var articulosToAdd = articulos.Where(
                            a => a.CodigoCatalogo == catalogo.Codigo).ToList();

                        foreach (var art in articulosToAdd)
                        {
                            art.CreadoPor = UsuarioId;
                            art.CreadoEl = DateTime.Now;
                            art.ModificadoPor = UsuarioId;
                            art.ModificadoEl = DateTime.Now;
                        }

                        articuloDeletes.Add(new DeleteManyModel<ArticuloCatalogo>(
                            Builders<ArticuloCatalogo>.Filter.Where(
                                a => a.CodigoCatalogo == catalogo.Codigo)));

                        articuloWrites.AddRange(
                            articulosToAdd.Select(a => new InsertOneModel<ArticuloCatalogo>(a)));
                    }
                }

                if (writes.Count > 0)
                    await catalogosDb.BulkWriteAsync(session, writes, cancellationToken: CancelToken);

                if (articuloDeletes.Count > 0)
                    await articulosDb.BulkWriteAsync(session, articuloDeletes, cancellationToken: CancelToken);

                if (articuloWrites.Count > 0)
                    await articulosDb.BulkWriteAsync(session, articuloWrites, cancellationToken: CancelToken);

                logger?.LogInformation("Catalogos insertados OK");
                articuloWrites = null;
                articuloDeletes = null;
            }

            if (conceptosPresupuesto?.Any() == true)
            {
                logger?.LogInformation("Insertando conceptos presupuesto");

                var existentes = await conceptosPresupuestoDb
                .Find(_ => true)
                .Project(c => c.Nombre)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<TipoConceptoPresupuesto>>();

                foreach (var concepto in conceptosPresupuesto)
                {
                    concepto.NroClientePrivenex = NroClientePrivenex;
                    if (existentes.Contains(concepto.Nombre) == false)
                        writes.Add(new InsertOneModel<TipoConceptoPresupuesto>(concepto));
                }

                if (writes.Count > 0)
                    await conceptosPresupuestoDb.BulkWriteAsync(
                        session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Conceptos presupuesto insertados OK");
            }

            if (referenciasPresupuesto?.Any() == true)
            {
                logger?.LogInformation("Insertando referencias presupuesto");

                var existentes = await referenciasPresupuestoDb
                .Find(_ => true)
                .Project(r => r.Nombre)
                .ToListAsync(CancelToken);

                var writes = new List<WriteModel<TipoReferenciaPresupuesto>>();

                foreach (var referencia in referenciasPresupuesto)
                {
                    referencia.NroClientePrivenex = NroClientePrivenex;

                    if (existentes.Contains(referencia.Nombre) == false)
                        writes.Add(new InsertOneModel<TipoReferenciaPresupuesto>(referencia));
                }

                if (writes.Count > 0)
                    await referenciasPresupuestoDb.BulkWriteAsync(
                        session, writes, cancellationToken: CancelToken);

                logger?.LogInformation("Referencias presupuesto insertadas OK");
            }

            await session.CommitTransactionAsync(CancelToken);
            logger?.LogInformation("Migracion termino OK");
        }
    }
}
