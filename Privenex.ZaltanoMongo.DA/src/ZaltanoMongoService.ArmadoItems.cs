using Privenex.ZaltanoMongo.DA.Models;
using AutoMapper;
using Microsoft.Extensions.Logging;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        public async Task DeleteCancelacionSubitem(string EmpresaId, string Carpeta, IEnumerable<string> Ids, CancellationToken CancelToken)
        {
            var cancelaciones = await db.GetCollectionClientePrivenex<CancelacionSubitem>(NroClientePrivenex);
            await db.RunWithTransactionAsync(async session =>
            {
                foreach(var id in Ids) { 
                    var deleteResult = await cancelaciones.DeleteOneAsync(session, s => s.Id == id && s.EmpresaId == EmpresaId && s.Carpeta == Carpeta, cancellationToken: CancelToken);
                    if (!deleteResult.IsAcknowledged)
                    {
                        throw new Exception($"Error al eliminar cancelacion subitem en {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
                    }
                }
                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        public async Task BorrarArmadoItems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            await db.RunWithTransactionAsync(async session =>
            {
                var logueado = await ObtenerLockInterno(EmpresaId, Carpeta, null, Models.TipoLock.Caratula, CancelToken, false);
                if (!logueado)
                {
                    throw new UsuarioNoObtuvoLockException();
                }

                var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);

                await EliminarArmadoItems(session, caratula, CancelToken);

                caratula.Estado = Models.EstadoCaratula.Ninguno;
                caratula.ModificadoPor = UsuarioId;
                caratula.NombreModificadoPor = NombreUsuario;
                caratula.ModificadoEl = DateTime.Now;
                await caratulas.UpsertAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta, caratula, CancelToken);

                await session.CommitTransactionAsync(CancelToken);
            }, CancelToken);
        }

        private async Task EliminarArmadoItems(MongoDB.Driver.IClientSessionHandle session, CaratulaZaltano caratula, CancellationToken CancelToken)
        {
            if(caratula.Bloqueada == true) { throw new CaratulaBloqueadaException(); }

            var items = await db.GetCollectionClientePrivenex<Item>(caratula.NroClientePrivenex);
            var subitemsAgrupados = await db.GetCollectionClientePrivenex<SubitemAgrupado>(caratula.NroClientePrivenex);
            var mapeoSubitems = await db.GetCollectionClientePrivenex<MapeoSubitemARensatix>(caratula.NroClientePrivenex);
            var cancelacionesItem = await db.GetCollectionClientePrivenex<CancelacionItem>(caratula.NroClientePrivenex);
            var opcionesArmadoItems = await db.GetCollectionClientePrivenex<OpcionesArmadoItems>(caratula.NroClientePrivenex);
            var mensajesArmadoItems = await db.GetCollectionClientePrivenex<MensajeArmadoItems>(caratula.NroClientePrivenex);
            var ventajasItem = await db.GetCollectionClientePrivenex<VentajaItem>(caratula.NroClientePrivenex);
            var liquidacionesItem = await db.GetCollectionClientePrivenex<LiquidacionItem>(caratula.NroClientePrivenex);
            await db.GetCollectionClientePrivenex<Subitem>(caratula.NroClientePrivenex);

            var deleteResult = await items.DeleteManyAsync(session, i => i.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await subitemsAgrupados.DeleteManyAsync(session, s => s.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await mapeoSubitems.DeleteManyAsync(session, s => s.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await cancelacionesItem.DeleteManyAsync(session, s => s.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await opcionesArmadoItems.DeleteManyAsync(session, s => s.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await mensajesArmadoItems.DeleteManyAsync(session, m => m.EmpresaId == caratula.EmpresaId && m.Carpeta == caratula.Carpeta, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await ventajasItem.DeleteManyAsync(session, v => v.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

            deleteResult = await liquidacionesItem.DeleteManyAsync(session, v => v.CaratulaId == caratula.Id, cancellationToken: CancelToken);
            if (!deleteResult.IsAcknowledged)
            {
                throw new Exception($"Error al eliminar armado items {caratula.Carpeta} de empresa {caratula.EmpresaId} de cliente privenex {caratula.NroClientePrivenex}");
            }

        }

        public async Task<(bool Exito,string MensajeError)> SolicitarArmadoItems(OpcionesArmadoItems opcionesArmadoItems, CancellationToken CancelToken)
        {
            return await db.RunWithTransactionAsync(async session =>
            {
                var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                var caratula = await caratulas.Find(session, c => c.EmpresaId == opcionesArmadoItems.EmpresaId && c.Carpeta == opcionesArmadoItems.Carpeta).FirstOrDefaultAsync(CancelToken);
                if (caratula == null) { return (false, "La caratula no existe"); }

                var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
                var subitems = await subitemsDb.Find(session, s => s.EmpresaId == opcionesArmadoItems.EmpresaId && s.Carpeta == opcionesArmadoItems.Carpeta).ToListAsync(CancelToken);
                var sumaFobSubitems = subitems.Sum(s => s.TotalFob);
                if (caratula.TotalFob != sumaFobSubitems)
                {
                    return (false, "La suma de la caratula es distinta a la suma de los subitems");
                }

                if (caratula.Estado != EstadoCaratula.Ninguno && caratula.Estado != EstadoCaratula.ErrorArmadoItems)
                {
                    return (false, $"No se puede solicitar el armado de items cuando la caratula está en estado {caratula.Estado}");
                }

                var mensajesArmadoItem = await db.GetCollectionClientePrivenex<MensajeArmadoItems>(opcionesArmadoItems.NroClientePrivenex);
                var deleteResult = await mensajesArmadoItem.DeleteManyAsync(session, m => m.CaratulaId == caratula.Id, cancellationToken: CancelToken);
                if (!deleteResult.IsAcknowledged)
                {
                    throw new Exception($"Error al armar items de caratula {caratula.Id} de nro cliente privenex {caratula.NroClientePrivenex}");
                }

                opcionesArmadoItems.CaratulaId = caratula.Id;
                var opciones = await db.GetCollectionClientePrivenex<OpcionesArmadoItems>(opcionesArmadoItems.NroClientePrivenex);
                await opciones.FindOneAndReplaceAsync(session, MongoDB.Driver.Builders<OpcionesArmadoItems>.Filter.Where(c => c.CaratulaId == caratula.Id), opcionesArmadoItems, new FindOneAndReplaceOptions<OpcionesArmadoItems>
                {
                    IsUpsert = true,
                    ReturnDocument = ReturnDocument.After
                }, CancelToken);

                var upd = MongoDB.Driver.Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.ArmadoItemsPendiente).Set(c => c.FechaSolicitudArmadoItems, DateTime.Now);
                await caratulas.UpdateOneAsync(session, c => c.Id == caratula.Id, upd, cancellationToken: CancelToken);

                await session.CommitTransactionAsync(CancelToken);
                return (true, (string)null);
            }, CancelToken);
        }

        public async Task<IEnumerable<AvisoSubitem>> SelectAvisosArmadoItems(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var caratula = await caratulasDb.Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstOrDefaultAsync(CancelToken);
            if (caratula == null) { return Enumerable.Empty<AvisoSubitem>(); }

#if ZALTANO_OTRA_VERSION
            var itemsDb = await db.GetCollectionClientePrivenex<Item>(NroClientePrivenex);
            var items = await itemsDb.Find(c => c.CaratulaId == caratula.Id).ToListAsync(CancelToken);

            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var subitems = await subitemsDb.Find(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta).ToListAsync(CancelToken);

            var avisosDb = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            var avisos = await avisosDb.Find(a => a.EmpresaId == caratula.EmpresaId && (a.CodigoSubregimen == null || a.CodigoSubregimen == "" || a.CodigoSubregimen == caratula.CodigoSubregimen)).ToListAsync(CancelToken);

            var join = from s in subitems
                       join i in items
                       on s.NroItemRensatix equals i.NroItem
                       select new { s, i };

            var listado = new List<AvisoSubitem>();
            foreach (var tupla in join)
            {
                var avisoDelSubitem = avisos.Where(a => a.DescripcionPedida == "Todos" || (a.DescripcionPedida == "Categoría" && a.CodigoCategoria == tupla.i.Categoria) || (a.DescripcionPedida == "Subcategoría" && a.CodigoCategoria == tupla.i.Categoria && tupla.i.FormatearSubcategoria().Contains(a.CodigoSubcategoria)));
                listado.AddRange(avisoDelSubitem.Select(a => new AvisoSubitem
                {
                    Id = a.Id,
                    AliasCaratula = tupla.s.AliasCaratula,
                    Carpeta = tupla.s.Carpeta,
                    CodigoMensaje = a.CodigoAviso,
                    EmpresaId = a.EmpresaId,
                    Gravedad = a.Gravedad,
                    Justificacion = a.Justificacion,
                    MensajeIngles = a.MensajeIngles,
                    MensajeEspañol = a.MensajeEspañol,
                    NombreCaratula = tupla.s.Despachante,
                    NroItemRensatix = tupla.s.NroItemRensatix,
                    NroSubitem = tupla.s.NroSubitem,
                    NroSubitemCompleto = tupla.s.NroSubitemCompleto,
                    NroCorrelativo = tupla.i.NroCorrelativo,
                    TipoAviso = a.TipoAviso,
                    TipoCaratula = tupla.s.TipoCaratula
                }));
            }
            return listado;
#else
            var subitemsDb = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
            var subitems = await subitemsDb.Find(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta && s.NroItemRensatix != null).ToListAsync(CancelToken);

            var avisosDb = await db.GetCollectionClientePrivenex<Aviso>(NroClientePrivenex);
            var avisos = await avisosDb.Find(a => a.EmpresaId == caratula.EmpresaId && (a.CodigoSubregimen == null || a.CodigoSubregimen == "" || a.CodigoSubregimen == caratula.CodigoSubregimen)).ToListAsync(CancelToken);

            // Un aviso aplica a un item cuando cada dato que tiene cargado (catalogo, articulo, ncm,
            // pais de origen) coincide con el de alguno de sus subitems; un dato vacio no restringe.
            var listado = new List<AvisoSubitem>();
            foreach (var s in subitems.Select(s => new { NroItem = s.NroItemRensatix.Value, s.IdCatalogo, s.IdArticulo, s.Ncm, s.CodigoPaisOrigen }).Distinct())
            {
                listado.AddRange(avisos.Where(a => (string.IsNullOrWhiteSpace(a.CatalogoId) || a.CatalogoId == s.IdCatalogo)
                                                && (string.IsNullOrWhiteSpace(a.CodigoArticulo) || a.CodigoArticulo == s.IdArticulo)
                                                && (string.IsNullOrWhiteSpace(a.Ncm) || a.Ncm == s.Ncm)
                                                && (string.IsNullOrWhiteSpace(a.CodigoPaisOrigen) || a.CodigoPaisOrigen == s.CodigoPaisOrigen))
                    .Select(a => new AvisoSubitem
                    {
                        NroItem = s.NroItem,
                        TextoAviso = a.Texto,
                        Ncm = s.Ncm,
                        PaisOrigen = s.CodigoPaisOrigen,
                        Catalogo = s.IdCatalogo,
                        Articulo = s.IdArticulo
                    }));
            }
            return listado;
#endif
        }

        public async Task<(CaratulaZaltano caratula,IEnumerable<Item> items,IEnumerable<LiquidacionItem> liquidaciones)> SelectCaratulaPresupuesto(string EmpresaId, string Carpeta, CancellationToken CancelToken)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
            var caratula = await caratulasDb.Find(c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstOrDefaultAsync(CancelToken);
            if(caratula == null) { return (null,null,null); }
            var items = await (await db.GetCollectionClientePrivenex<Item>(NroClientePrivenex)).Find(c => c.CaratulaId == caratula.Id).ToListAsync(CancelToken);
            var liquidaciones = await (await db.GetCollectionClientePrivenex<LiquidacionItem>(NroClientePrivenex)).Find(l => l.EmpresaId == EmpresaId && l.Carpeta == Carpeta).ToListAsync(CancelToken);
            return (caratula, items, liquidaciones);
        }
    }
}
