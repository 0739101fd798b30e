// Stands in for the Zaltano "mongo" Web API server: its armado de items. SolicitarArmadoItems hands the request to 012
// and starts the server's armado process, which is not in the project: here it runs in this process with the project's
// own client classes (035), as a client of this API with the requesting user's token: MongoDA.GetCaratulaCompleta reads
// the carátula 012 holds with the options the client sent, ArmadoItemsDA.Armar assembles the items on the SQL Server
// named by --sql (035's sql/ArmadoItems.sql), and MongoDA.InsertArmadoItems posts them to InsertArmadoItem, which stores
// them in 012's collections of the armado. Its progress and its errors are 012's MensajeArmadoItems of the carátula.
// After a successful armado the process settles the carátula, as the server's chain of 012 implies (ItemsArmados ->
// InsertLiquidacion with the item bases -> LiquidacionHecha, else SetErrorLiquidacionCaratula): 035's
// LiquidacionDA.LiquidarCaratula over the stored armado, then 012's InsertLiquidacion. GetArmadoItems answers the stored
// armado of the carátula, also once settled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using Privenex.Zaltano4.DA;
using Privenex.ZaltanoMongo.DA;
using M = Privenex.ZaltanoMongo.DA.Models;

namespace ZaltanoApiStandIn
{
    public static class Armado
    {
        /// <summary>La base SQL del armado (la connection string "Local" de 035); sin ella el armado queda pendiente.</summary>
        public static string ConexionSql;

        /// <summary>012 registra el pedido (opciones y estado ArmadoItemsPendiente) y el proceso de armado arranca aparte.</summary>
        public static async Task<object> Solicitar(Pedido p)
        {
            var opciones = (M.OpcionesArmadoItems)Pedido.Convertir(p.Cuerpo, typeof(M.OpcionesArmadoItems));
            opciones.NroClientePrivenex = p.NroClientePrivenex;
            var (exito, mensaje) = await ((ZaltanoMongoService)p.ServicioMongo).SolicitarArmadoItems(opciones, p.Cancelacion);
            if (!exito) throw new Rechazo(400, mensaje);
            if (ConexionSql == null) Console.WriteLine("Armado de items de " + opciones.Carpeta + " pendiente: falta --sql");
            else _ = Task.Run(() => Armar(p.Servicios, (ZaltanoMongoService)p.ServicioMongo, p.Token, p.NroClientePrivenex, opciones.EmpresaId, opciones.Carpeta));
            return "";
        }

        static async Task Armar(Servicios servicios, ZaltanoMongoService servicio, string token, int nroCliente, string empresa, string carpeta)
        {
            var db = servicios.Db;
            var caratulas = await db.GetCollectionClientePrivenex<M.CaratulaZaltano>(nroCliente);
            var caratula = await caratulas.Find(c => c.EmpresaId == empresa && c.Carpeta == carpeta).FirstAsync();
            var mensajes = new Mensajes(db, caratula);
            var logger = new Registro();
            try
            {
                using (var cancelacion = new Cancelacion())
                {
                    // Usuario's constructor from a token pair is private: its sign-in methods keep the tokens in the
                    // registry the client reads, so the process takes the token of the request.
                    var usuario = (Usuario)Activator.CreateInstance(typeof(Usuario), BindingFlags.NonPublic | BindingFlags.Instance, null,
                        new object[] { token, null, logger, cancelacion }, null);
                    usuario.EmpresaActual = empresa;
                    var da = new MongoDA(usuario, logger, cancelacion);
                    var completa = await da.GetCaratulaCompleta(carpeta);
                    Privenex.Zaltano4.ArmadoItems.Resultado resultado;
                    using (var armado = new ArmadoItemsDA(ConexionSql, usuario.HttpClient, logger, mensajes, cancelacion))
                        resultado = await armado.Armar(completa);
                    if (resultado.HayErrores)
                    {
                        await mensajes.Errores(resultado.Errores);
                        return;
                    }
                    await da.InsertArmadoItems(completa.Caratula.Id, resultado.Items, resultado.SubitemsAgrupados, resultado.MapeosSubitems,
                        resultado.InformacionComplementaria, resultado.Cancelaciones, resultado.Ventajas);
                    await mensajes.EnviarMensajeProgreso("Items armados");
                    await Liquidar(servicios, servicio, da, new LiquidacionDA(usuario.HttpClient, logger, cancelacion), mensajes, caratula, carpeta);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Armado de items de " + carpeta + ": " + ex);
                await mensajes.Errores(new[] { new ErrorArmadoItem { Mensaje = "Error al armar los items: " + (ex.InnerException ?? ex).Message } });
            }
        }

        /// <summary>
        /// La liquidación de la carátula con los items armados: su armado guardado (GetArmadoItems, con las opciones pedidas),
        /// LiquidarCaratula de 035 y InsertLiquidacion de 012 con las bases de los items y los conceptos, que la deja en
        /// LiquidacionHecha; si falla, queda en ErrorLiquidacion con el error entre sus mensajes.
        /// </summary>
        static async Task Liquidar(Servicios servicios, ZaltanoMongoService servicio, MongoDA da, LiquidacionDA liquidacionDA, Mensajes mensajes,
            M.CaratulaZaltano caratula, string carpeta)
        {
            try
            {
                var armado = await da.GetArmadoItems(carpeta);
                var (bases, liquidacion) = await liquidacionDA.LiquidarCaratula(new ArmadoItemsCompleto
                {
                    Caratula = armado.Caratula, Opciones = armado.Opciones, Items = armado.Items, Subitems = armado.Subitems, MapeoSubitems = armado.MapeoSubitems,
                    InformacionComplementaria = armado.InformacionComplementaria, CancelacionesItems = armado.CancelacionesItems, Ventajas = armado.Ventajas
                });
                T Como<T>(object valor) => (T)Pedido.Convertir(JToken.FromObject(valor, Pedido.Serializador), typeof(T));
                var (ok, error) = await servicio.InsertLiquidacion(caratula.NroClientePrivenex, caratula.Id, Como<List<Privenex.ZaltanoMongo.DA.BasesItem>>(bases),
                    Como<List<M.LiquidacionItem>>(liquidacion), false, CancellationToken.None);
                if (!ok) throw new InvalidOperationException(error);
                await mensajes.EnviarMensajeProgreso("Liquidación hecha");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Liquidación de " + carpeta + ": " + ex);
                await servicios.Admin.SetErrorLiquidacionCaratula(caratula.NroClientePrivenex, caratula.Id, CancellationToken.None);
                await mensajes.Error("Error al liquidar: " + (ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>
        /// GetArmadoItems: el armado guardado de la carátula, lo que 012 junta por carátula en
        /// SelectArmadoItemsDeCaratulasConItemsArmados, con las opciones con que se pidió; también una vez liquidada.
        /// </summary>
        public static async Task<object> Leer(Pedido p)
        {
            var caratula = await Caratulas.Caratula(p);
            return new
            {
                Caratula = caratula,
                Opciones = (await Caratulas.DelArmado<M.OpcionesArmadoItems>(p, caratula.Id)).FirstOrDefault(),
                Items = await Caratulas.DelArmado<M.Item>(p, caratula.Id),
                Subitems = await Caratulas.DelArmado<M.SubitemAgrupado>(p, caratula.Id),
                InformacionComplementaria = await Caratulas.DelArmado<M.InformacionComplementariaItem>(p, caratula.Id),
                MapeoSubitems = await Caratulas.DelArmado<M.MapeoSubitemARensatix>(p, caratula.Id),
                CancelacionesItems = await Caratulas.DelArmado<M.CancelacionItem>(p, caratula.Id),
                Ventajas = await Caratulas.DelArmado<M.VentajaItem>(p, caratula.Id)
            };
        }

        /// <summary>
        /// InsertArmadoItem: los items, subitems agrupados, mapeos, información complementaria, cancelaciones y ventajas
        /// del armado van a las colecciones de 012 que BorrarArmadoItems vacía, los subitems reciben su item y subitem del
        /// Rensatix (los leen los avisos y las certificaciones) y la carátula queda con los items armados.
        /// </summary>
        public static async Task<object> Insertar(Pedido p)
        {
            var db = p.Servicios.Db;
            int nro = p.NroClientePrivenex;
            string caratulaId = (string)p.Valor("CaratulaId");
            List<T> Lista<T>(string campo) => (List<T>)Pedido.Convertir(p.Valor(campo) ?? new JArray(), typeof(List<T>));
            var items = Lista<M.Item>("Items");
            var subitems = Lista<M.SubitemAgrupado>("SubitemsAgrupados");
            var mapeos = Lista<M.MapeoSubitemARensatix>("MapeoSubitems");
            var informacion = Lista<M.InformacionComplementariaItem>("InformacionComplementaria");
            var cancelaciones = Lista<M.CancelacionItem>("CancelacionesItems");
            var ventajas = Lista<M.VentajaItem>("Ventajas");

            var caratulas = await db.GetCollectionClientePrivenex<M.CaratulaZaltano>(nro);
            await db.RunWithTransactionAsync(async session =>
            {
                var caratula = await caratulas.Find(session, c => c.Id == caratulaId).FirstOrDefaultAsync(p.Cancelacion)
                    ?? throw new Rechazo(404, "La caratula no existe");
                if (caratula.Estado != M.EstadoCaratula.ArmadoItemsPendiente)
                    throw new Rechazo(400, $"No se pueden guardar los items armados con la caratula en el estado {caratula.Estado}");
                async Task Guardar<T>(List<T> documentos, Action<T> sellar)
                {
                    documentos.ForEach(sellar);
                    if (documentos.Count > 0)
                        await (await db.GetCollectionClientePrivenex<T>(nro)).InsertManyAsync(session, documentos, cancellationToken: p.Cancelacion);
                }
                await Guardar(items, d => { d.NroClientePrivenex = nro; d.CaratulaId = caratula.Id; d.EmpresaId = caratula.EmpresaId; d.Carpeta = caratula.Carpeta; });
                await Guardar(subitems, d => { d.NroClientePrivenex = nro; d.CaratulaId = caratula.Id; d.EmpresaId = caratula.EmpresaId; d.Carpeta = caratula.Carpeta; });
                await Guardar(mapeos, d => { d.NroClientePrivenex = nro; d.CaratulaId = caratula.Id; d.EmpresaId = caratula.EmpresaId; d.Carpeta = caratula.Carpeta; });
                await Guardar(informacion, d => { d.NroClientePrivenex = nro; d.CaratulaId = caratula.Id; d.EmpresaId = caratula.EmpresaId; d.Carpeta = caratula.Carpeta; });
                await Guardar(cancelaciones, d => { d.NroClientePrivenex = nro; d.CaratulaId = caratula.Id; d.EmpresaId = caratula.EmpresaId; d.Carpeta = caratula.Carpeta; });
                await Guardar(ventajas, d => { d.NroClientePrivenex = nro; d.CaratulaId = caratula.Id; d.EmpresaId = caratula.EmpresaId; d.Carpeta = caratula.Carpeta; });
                if (mapeos.Count > 0)
                    await (await db.GetCollectionClientePrivenex<M.Subitem>(nro)).BulkWriteAsync(session, mapeos.Select(m => new UpdateOneModel<M.Subitem>(
                        Builders<M.Subitem>.Filter.Where(s => s.Id == m.SubitemId),
                        Builders<M.Subitem>.Update.Set(s => s.NroItemRensatix, m.NroItemRensatix).Set(s => s.NroSubitemRensatix, m.NroSubitemRensatix))),
                        cancellationToken: p.Cancelacion);
                await caratulas.UpdateOneAsync(session, c => c.Id == caratula.Id, Builders<M.CaratulaZaltano>.Update.Set(c => c.Estado, M.EstadoCaratula.ItemsArmados),
                    cancellationToken: p.Cancelacion);
                await session.CommitTransactionAsync(p.Cancelacion);
            }, p.Cancelacion);
            // No liquidación se rehace al guardar el armado (la carátula no tenía una: se pidió el armado sin items).
            return new { LiquidacionRecalculada = false };
        }

        /// <summary>El avance y los errores del armado, como MensajeArmadoItems de la carátula en 012.</summary>
        sealed class Mensajes : IProgresoArmadoItems
        {
            readonly MongoServiceDatabase db;
            readonly M.CaratulaZaltano caratula;

            public Mensajes(MongoServiceDatabase db, M.CaratulaZaltano caratula) { this.db = db; this.caratula = caratula; }

            M.MensajeArmadoItems Nuevo(string mensaje) => new M.MensajeArmadoItems
            {
                CaratulaId = caratula.Id, NroClientePrivenex = caratula.NroClientePrivenex, EmpresaId = caratula.EmpresaId, Carpeta = caratula.Carpeta,
                Mensaje = mensaje, Fecha = DateTime.Now
            };

            public async Task EnviarMensajeProgreso(string mensaje) =>
                await (await db.GetCollectionClientePrivenex<M.MensajeArmadoItems>(caratula.NroClientePrivenex)).InsertOneAsync(Nuevo(mensaje));

            public async Task Error(string mensaje)
            {
                var m = Nuevo(mensaje);
                m.EsError = true;
                await (await db.GetCollectionClientePrivenex<M.MensajeArmadoItems>(caratula.NroClientePrivenex)).InsertOneAsync(m);
            }

            /// <summary>Los errores del armado, con su subitem, y la carátula vuelve a editarse (ErrorArmadoItems).</summary>
            public async Task Errores(IEnumerable<ErrorArmadoItem> errores)
            {
                var lista = errores.Select(e =>
                {
                    var m = Nuevo(e.Mensaje);
                    m.EsError = true; m.Ncm = e.Ncm; m.Sufijos = e.Sufijos; m.CodigoUnidadEstadistica = e.CodigoUnidadEstadistica;
                    m.CantidadEstadistica = e.CantidadEstadistica; m.KgNeto = e.KgNeto; m.Orden = e.Orden;
                    return m;
                }).ToList();
                await (await db.GetCollectionClientePrivenex<M.MensajeArmadoItems>(caratula.NroClientePrivenex)).InsertManyAsync(lista);
                await (await db.GetCollectionClientePrivenex<M.CaratulaZaltano>(caratula.NroClientePrivenex)).UpdateOneAsync(c => c.Id == caratula.Id,
                    Builders<M.CaratulaZaltano>.Update.Set(c => c.Estado, M.EstadoCaratula.ErrorArmadoItems));
            }
        }

        /// <summary>El registro de 035 (ILogger) en la salida de este proceso.</summary>
        sealed class Registro : ILogger
        {
            public void Write(LogLevel level, string message, Exception exception) =>
                (level >= LogLevel.Warn ? Console.Error : Console.Out).WriteLine($"armado {level}: {message} {exception}");
        }
    }
}
