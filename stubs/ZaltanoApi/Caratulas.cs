// Stands in for the Zaltano "mongo" Web API server: the carátula routes whose server logic 012 does not hold, computed
// from what 012 holds: the carátula's status (GetEstadoCaratula), whether its subitems' NCMs carry impuestos internos,
// the "artículos y gravámenes" report and the Rensatix TXT, written by 041's TXTRensatix from the carátula and its armado.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Driver;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Resultados;
using M = Privenex.ZaltanoMongo.DA.Models;
using Txt = Privenex.GenerarTxtRensatix;

namespace ZaltanoApiStandIn
{
    public static class Caratulas
    {
        /// <summary>Las rutas "especial:" de la carátula; null si el nombre no es de aquí.</summary>
        public static async Task<object> Ejecutar(string nombre, Pedido p)
        {
            switch (nombre)
            {
                case "EstadoCaratula": return await EstadoCaratula(p);
                case "TieneImpuestosInternos": return new { TieneImpuestosInternos = await TieneImpuestosInternos(p) };
                case "ReporteGravamenes": return await ReporteGravamenes(p);
                case "GenerarTxtRensatix": return await GenerarTxtRensatix(p);
                case "SolicitarArmadoItems": return await Armado.Solicitar(p);
                case "InsertArmadoItem": return await Armado.Insertar(p);
                case "ArmadoItems": return await Armado.Leer(p);
                default: return null;
            }
        }

        static ZaltanoMongoService Servicio(Pedido p) => (ZaltanoMongoService)p.ServicioMongo;

        internal static async Task<M.CaratulaZaltano> Caratula(Pedido p) =>
            await Servicio(p).GetCaratula((string)p.Valor("EmpresaId"), (string)p.Valor("Carpeta"), p.Cancelacion)
            ?? throw new Rechazo(404, "La caratula no existe");

        /// <summary>Los documentos de una colección del armado (items, subitems agrupados, mapeos, …) de la carátula.</summary>
        internal static async Task<List<T>> DelArmado<T>(Pedido p, string caratulaId) =>
            await (await p.Servicios.Db.GetCollectionClientePrivenex<T>(p.NroClientePrivenex)).Find(Builders<T>.Filter.Eq("CaratulaId", caratulaId))
                .ToListAsync(p.Cancelacion);

        static async Task<List<M.Subitem>> Subitems(Pedido p, M.CaratulaZaltano c) =>
            await (await p.Servicios.Db.GetCollectionClientePrivenex<M.Subitem>(p.NroClientePrivenex))
                .Find(s => s.EmpresaId == c.EmpresaId && s.Carpeta == c.Carpeta).ToListAsync(p.Cancelacion);

        static async Task<object> EstadoCaratula(Pedido p)
        {
            var c = await Caratula(p);
            var subitems = await Subitems(p, c);
            var subregimen = string.IsNullOrWhiteSpace(c.CodigoSubregimen) ? null : await Servicio(p).GetSubregimen(c.CodigoSubregimen, p.Cancelacion);
            var errores = await ErroresCaratula(p, c, subregimen);
            return new
            {
                c.Estado,
                CaratulaCompleta = errores.Count == 0,
                MensajeErrorCaratula = string.Join(", ", errores),
                SubitemsCompletos = subitems.Count > 0 && await SubitemsCompletos(p, c, subitems),
                TotalFobCaratula = c.TotalFob,
                TotalFobSubitems = subitems.Sum(s => s.TotalFob),
                TotalKgNetoSubitems = subitems.Sum(s => s.KgNeto),
                CantidadSubitems = subitems.Count,
                Subregimen = c.CodigoSubregimen,
                CaratulaBloqueada = c.Bloqueada ?? false,
                // Como Subregimen.LlevaBultos del cliente (035): exportaciones y zonas francas; NoEnviarBultos los excusa.
                FaltanBultos = subregimen != null && (subregimen.Tipo == "E" || subregimen.Codigo.StartsWith("ZFI"))
                               && c.NoEnviarBultos != true && c.CantidadBultosADespachar <= 0
            };
        }

        /// <summary>
        /// Los campos que CaratulaForm exige, con los mismos mensajes: subrégimen, aduana y moneda del FOB siempre; depósito,
        /// transportista y venta al exterior cuando los CamposSubregimen del subrégimen no los esconden; flete y seguro
        /// mayores a cero salvo que se escondan o el subrégimen los haga opcionales (Subregimen.FleteEsOpcional de 035).
        /// </summary>
        static async Task<List<string>> ErroresCaratula(Pedido p, M.CaratulaZaltano c, M.Subregimen subregimen)
        {
            var errores = new List<string>();
            if (string.IsNullOrWhiteSpace(c.CodigoSubregimen)) errores.Add("No se ha ingresado subregimen");
            else if (subregimen == null) errores.Add("El subregimen no es válido");
            if (string.IsNullOrWhiteSpace(c.CodigoAduana)) errores.Add("No ha ingresado aduana");
            if (string.IsNullOrWhiteSpace(c.CodigoDivisaFob)) errores.Add("Debe ingresar la moneda del FOB");
            if (subregimen == null) return errores;

            var codigo = subregimen.Codigo == "SIRA" || subregimen.Codigo == "SEDI" ? "SIMI" : subregimen.Codigo;
            var campos = (await Servicio(p).GetCamposSubregimen(codigo, p.Cancelacion))?.Campos ?? new Dictionary<string, bool>();
            Func<string, bool> visible = campo => !(campos.TryGetValue(campo, out var esconder) && esconder);
            bool opcional = codigo == "SIMI" || codigo.StartsWith("EC") || codigo.StartsWith("EG");
            if (visible("txtDepAlmacenamiento") && string.IsNullOrWhiteSpace(c.DepositoAlmacenamiento)) errores.Add("Debe ingresar el deposito de almacenamiento");
            if (visible("txtCuitTransportistaTRM") && string.IsNullOrWhiteSpace(c.CuitTransporteTRM)) errores.Add("Debe ingresar el cuit del transportista");
            if (visible("txtVentaAlExterior") && string.IsNullOrWhiteSpace(c.VentaAlExterior)) errores.Add("Debe ingresar la venta al exterior");
            if (visible("txtMontoFlete") && !opcional && c.Flete <= 0) errores.Add("El flete debe ser mayor a cero");
            if (visible("txtMontoSeguro") && !opcional && c.Seguro <= 0) errores.Add("El seguro debe ser mayor a cero");
            return errores;
        }

        /// <summary>
        /// Lo que el cliente valida de cada subitem: una posición que existe con sus sufijos válidos (ValidadorNCM y
        /// ValidadorSufijos), la unidad declarada y el país de origen (el suyo o el de la carátula, como al armar).
        /// </summary>
        static async Task<bool> SubitemsCompletos(Pedido p, M.CaratulaZaltano c, List<M.Subitem> subitems)
        {
            foreach (var ncm in subitems.GroupBy(s => s.Ncm ?? ""))
            {
                if (!ZaltanoMongoService.FormatoValidoNCM(ncm.Key).valido || await p.Servicios.Admin.GetDetalleNcm(ncm.Key, p.Cancelacion) == null)
                    return false;
                var validador = new ValidadorSufijos(await p.Servicios.Admin.GetSufijos(ncm.Key, p.Cancelacion));
                if (ncm.Any(s => !validador.ValidarSufijos(s.Sufijos))) return false;
            }
            return subitems.All(s => !string.IsNullOrWhiteSpace(s.CodigoUnidadDeclarada) &&
                                     !string.IsNullOrWhiteSpace(s.CodigoPaisOrigen ?? c.CodigoPaisOrigen));
        }

        static async Task<bool> TieneImpuestosInternos(Pedido p)
        {
            var c = await Caratula(p);
            foreach (var ncm in (await Subitems(p, c)).Select(s => s.Ncm).Where(n => !string.IsNullOrWhiteSpace(n)).Distinct())
                if (await p.Servicios.Admin.GetImpuestosInternos(ncm, p.Cancelacion) != null) return true;
            return false;
        }

        /// <summary>
        /// Una fila por subitem con los datos de su posición, leídos como los lee ReporteNcmPorCatalogo de 012 (derechos,
        /// tasa, reintegros, IVA por m049, seguridad eléctrica, SYDELIA).
        /// </summary>
        static async Task<List<ResultadoReporteGravamenesSubitem>> ReporteGravamenes(Pedido p)
        {
            var c = await Caratula(p);
            var subitems = await Subitems(p, c);
            var posiciones = subitems.Select(s => s.Ncm).Where(n => n != null).Distinct().ToList();
            var ncms = await (await p.Servicios.Db.GetCollectionFromType<M.Ncm>()).Find(n => posiciones.Contains(n.POSICION_ARANCELARIA)).ToListAsync(p.Cancelacion);
            var sydelias = await (await p.Servicios.Db.GetCollectionFromType<M.SYDELIA>()).Find(l => posiciones.Contains(l.Posicion)).ToListAsync(p.Cancelacion);
            Func<string, decimal?> numero = m => decimal.TryParse(m, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : (decimal?)null;
            var filas = new List<ResultadoReporteGravamenesSubitem>();
            foreach (var s in subitems)
            {
                var fila = new ResultadoReporteGravamenesSubitem
                {
                    Orden = s.Orden, Catalogo = s.IdCatalogo, Articulo = s.IdArticulo, Descripcion = s.Descripcion, Ncm = s.Ncm, Sufijos = s.Sufijos,
                    CodigoUnidadDeclarada = s.CodigoUnidadDeclarada, CantidadDeclarada = s.CantidadDeclarada, PrecioUnitario = s.PrecioUnitario,
                    TotalFob = s.TotalFob, KgNeto = s.KgNeto, Otros = s.Otros, TieneDJCP = !string.IsNullOrWhiteSpace(s.CodigoEAN)
                };
                var n = ncms.FirstOrDefault(x => x.POSICION_ARANCELARIA == s.Ncm);
                if (n != null)
                {
                    fila.NcmValido = true;
                    fila.CodigoUnidadEstadistica = n.m012;
                    fila.DerImpoExtrazona = numero(n.m015);
                    fila.TasaEstadistica = numero(n.m016);
                    fila.DerechoExportacion = numero(n.m018);
                    fila.ReintegroExtrazona = numero(n.m019);
                    fila.DerImpoIntrazona = numero(n.m021);
                    fila.ReintegroBrasil = numero(n.m023);
                    fila.ReintegroUruguay = numero(n.m024);
                    fila.ReintegroParaguay = numero(n.m025);
                    fila.SeguridadElectrica = n.m053 == "*";
                    fila.AnexoSYDELIA = sydelias.FirstOrDefault(l => l.Posicion == s.Ncm)?.Anexo;
                    (fila.Iva, fila.IvaAdicional) = n.m049 == "0" ? (0m, 0m) : n.m049 == "1" ? (10.5m, 5m) : n.m049 == "2" ? (21m, 10m) : ((decimal?)null, (decimal?)null);
                }
                filas.Add(fila);
            }
            return filas;
        }

        /// <summary>
        /// El TXT del Rensatix de la carpeta, escrito por 041 con la carátula (DDT, BUL, TRC, CPL de la carátula), los items
        /// del armado (ART, CPL, SRG, DCN) y sus subitems agrupados (SBT), donde los campos coinciden por nombre y sentido.
        /// Marca la fecha de generación del TXT en la carátula (UpdateFechaGeneracionTxtCaratula de 012).
        /// </summary>
        static async Task<byte[]> GenerarTxtRensatix(Pedido p)
        {
            var c = await Caratula(p);
            var ct = p.Cancelacion;
            var items = await DelArmado<M.Item>(p, c.Id);
            var subitems = await DelArmado<M.SubitemAgrupado>(p, c.Id);
            var cancelaciones = await DelArmado<M.CancelacionItem>(p, c.Id);
            var infComp = await DelArmado<M.InformacionComplementariaItem>(p, c.Id);
            var ventajas = await DelArmado<M.VentajaItem>(p, c.Id);
            var importador = string.IsNullOrWhiteSpace(c.CuitImportador) ? null : await Servicio(p).SelectImportador(c.CuitImportador, ct);
            string nro(int n) => n.ToString("D4");

            var ddt = new Txt.DeclaracionDetallada
            {
                CuitImportador = c.CuitImportador, CuitDespachante = c.CuitDespachante, Destinacion = (string)p.Valor("CodigoSubregimen") ?? c.CodigoSubregimen,
                CodigoAduana = c.CodigoAduana, DivisaFob = c.CodigoDivisaFob, MontoFob = c.TotalFob, DivisaFlete = c.CodigoDivisaFlete, MontoFlete = c.Flete,
                DivisaSeguro = c.CodigoDivisaSeguro, MontoSeguro = c.Seguro, IVAImportador = importador?.IvaInscriptoRensatix, PaisDestino = c.CodigoPaisDestino,
                MotivoDestinacionSuspensiva = c.MotivoDestSuspensiva, PlazoDiasAutorizacion = c.PlazoAutorizacion == 0 ? (int?)null : c.PlazoAutorizacion,
                DepositoAlmacenamiento = c.DepositoAlmacenamiento, FechaCierreVenta = c.FechaCierreVenta, FacilidadPago = c.FacilidadPago,
                CondicionVenta = c.CondicionVenta, AutorizacionDestinacionSuspensiva = c.AutorizDestSuspensiva, NombreCompradorVendedor = c.DescripcionVendedor,
                IEXT = c.IdentificadorExterno, CuitTransporte = c.CuitTransporteBultos, NombreTransporte = c.NombreTransporte, MarcaBultos = c.MarcaBultos,
                ViaBultos = c.Via, BanderaBultos = c.Bandera, FechaVencimientoEmbarque = c.VencimientoEmbarque
            };
            var bultos = c.NoEnviarBultos == true || c.CantidadBultosADespachar <= 0 ? null : new Txt.Bultos
            {
                CodigoEmbalaje = c.CodigoBultos, TipoEmbalaje = c.TipoBultos, NumeroBultos = c.NumeroBultos, CantidadUnidadMedida = c.PesoBultos ?? 0,
                CantidadDeclarada = c.CantidadBultosADespachar, CantidadManifiesto = c.CantidadDisponibleBultos
            };
            var terceros = string.IsNullOrWhiteSpace(c.TerceroCuit) ? null : new[] { new Txt.CuentaTerceros { NumeroDocumento = c.TerceroCuit } };
            var informacion = (c.InformacionComplementaria ?? new List<M.InformacionComplementariaCaratula>())
                .Select(i => new Txt.InformacionComplementaria { Codigo = i.Codigo, Valor = i.Valor, NroItem = "0000" })
                .Concat(infComp.Select(i => new Txt.InformacionComplementaria { Codigo = i.Codigo, Valor = i.Valor, NroItem = nro(i.NroItem) }));

            using (var salida = new MemoryStream())
            {
                // El item 0 del armado lleva los valores de la carátula: no es un [ART].
                await Txt.TXTRensatix.GenerarTxt(salida, ddt, bultos, terceros,
                    items.Where(i => i.NroItem != 0).Select(i => new Txt.Item
                    {
                        NroItem = nro(i.NroItem), PosicionArancelaria = i.Ncm, UnidadDeclarada = i.CodigoUnidadDeclarada, CantidadDeclarada = i.CantidadDeclarada,
                        CodigoEAN = i.CodigoEAN, CantidadEstadistica = i.CantidadEstadistica, CantidadDerechoEspecifico = i.CantidadDerEspecifico, KgNeto = i.KgNeto,
                        AjusteIncluir = i.AjusteIncluir, AjusteDeducir = i.AjusteDeducir, MontoFob = i.TotalFob, MontoSeguro = i.Seguro, MontoFlete = i.Flete,
                        TieneSubitem = subitems.Any(s => s.NroItem == i.NroItem), TipoItem = i.TipoItem, Naladisa = i.Naladisa, CodigoAcuerdo = i.Lista,
                        EstadoMercaderia = i.CodigoEstadoMercaderia, PaisOrigen = i.CodigoPaisOrigen, PaisProcedencia = i.CodigoPaisProcedencia,
                        InsumosTemporales = i.InsumosTemporales, InsumosAConsumo = i.InsumosAConsumo, TieneRegalias = i.Regalias
                    }).ToList(),
                    subitems.Select(s => new Txt.Subitem
                    {
                        NroItem = nro(s.NroItem), NroSubitem = nro(s.NroSubitem), MontoFOB = s.TotalFob, CantidadDeclarada = s.CantidadDeclarada,
                        CantidadDerechoEspecifico = s.CantidadDerEspecifico, CantidadEstadistica = s.CantidadEstadistica, Sufijos = s.Sufijos,
                        CodigoEAN = s.CodigoEAN, PrecioUnitario = s.PrecioUnitario
                    }).ToList(),
                    cancelaciones.Select(x => new Txt.Cancelacion
                    {
                        NroItem = nro(x.NroItem), IdentExternaDeclaracionCancelada = x.Dit, NroItemCancelado = nro(x.NroItemCancelado),
                        NroSubitemCancelado = nro(x.NroSubitemCancelado), CantidadCancelada = x.Cantidad, ExpedienteTipificacion = x.Expctit, PosicionArancelaria = x.Ncm
                    }).ToList(),
                    informacion.ToList(), null,
                    ventajas.Select(v => new Txt.Ventaja { Codigo = v.Codigo, NroItem = nro(v.NroItem) }).ToList(),
                    null, null);
                await Servicio(p).UpdateFechaGeneracionTxtCaratula(c.EmpresaId, c.Carpeta, ct);
                return salida.ToArray();
            }
        }
    }
}
