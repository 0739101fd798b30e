using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Privenex.Zaltano4.ArmadoItems;
using Privenex.Zaltano4.Entidades;
using Privenex.Util.Ale;
using AutoMapper;
using Dapper;

namespace Privenex.Zaltano4.DA
{
    public partial class ArmadoItemsDA : IDisposable
    {
        /// <summary>
        /// Validates, groups and numbers the goods lines of one caratula, and returns either
        /// validation errors or the finished items with their subitems, mappings, benefits, extra
        /// information and cancellations. Validation failures come back as Resultado.Errores.
        /// Concurrent runs and an unknown ordering throw instead. The work happens in per-caratula
        /// SQL tables that are created inside the try and dropped in the finally.
        /// </summary>
        public async Task<Resultado> Armar(CaratulaCompleta caratulaCompleta)
        {
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            // Progress messages go out before each stage, so the last message seen identifies the
            // stage that failed or returned errors.
            await progresoArmadoItems.EnviarMensajeProgreso("Validando ncm y sufijos");

            HashSet<ErrorArmadoItem> errores;
            var dictNcm = new Dictionary<string, Privenex.Zaltano4.Entidades.Ncm>();
            var dictAnexosAnt = new Dictionary<string, int>();
            errores = new HashSet<ErrorArmadoItem>();

            // Lines with no NCM are reported here and left out of the lookup below, so they never
            // reach the per-NCM checks.
            foreach (var item in caratulaCompleta.Subitems.Where(x => string.IsNullOrWhiteSpace(x.Ncm)))
            {
                errores.Add(new ErrorArmadoItem
                {
                    Mensaje = "Falta el ncm",
                    Ncm = item.Ncm,
                    Sufijos = item.Sufijos,
                    CantidadEstadistica = item.CantidadEstadistica,
                    CodigoUnidadEstadistica = item.CodigoUnidadEstadistica,
                    KgNeto = item.KgNeto,
                    Orden = item.Orden
                });

            }


            // Each NCM is looked up once. dictNcm.Add below relies on every NCM appearing at most
            // once in this result, or it throws.
            var resultadoSufijos = await validadorNCM.NcmDA.GetSufijos(caratulaCompleta.Subitems.Where(x => !string.IsNullOrWhiteSpace(x.Ncm)).Select(x => x.Ncm).Distinct());


            // The subregimen is needed before any error return, because its Particular flag
            // decides whether a missing CodigoAfip is an error.
            var subregimen = await GetSubregimen(caratulaCompleta.Caratula.CodigoSubregimen);

            foreach (var item in resultadoSufijos)
            {

                if (item.ExisteNCM)
                {

                    dictNcm.Add(item.Ncm, item.DatosNCM);
                    if (item.AnexoSYDELIA.HasValue)
                        dictAnexosAnt.Add(item.Ncm, item.AnexoSYDELIA.Value);


                    // The prefixes are tested in this order and the first match wins. Any code
                    // that matches none of them must use the plain Ncm type.
                    if (caratulaCompleta.Caratula.CodigoSubregimen.StartsWith("TRM"))
                    {
                        if (item.DatosNCM.Tipo != TipoNcm.TRAM)
                        {

                            errores.Add(new ErrorArmadoItem
                            {
                                Mensaje = $"Ncm invalido para este subregimen",
                                Ncm = item.Ncm
                            });

                        }
                    }
                    else if (caratulaCompleta.Caratula.CodigoSubregimen.StartsWith("ER"))
                    {
                        if (item.DatosNCM.Tipo != TipoNcm.Rancho)
                        {

                            errores.Add(new ErrorArmadoItem
                            {
                                Mensaje = $"Ncm invalido para este subregimen",
                                Ncm = item.Ncm
                            });

                        }
                    }
                    else if (caratulaCompleta.Caratula.CodigoSubregimen.StartsWith("PI"))
                    {
                        if (item.DatosNCM.Tipo != TipoNcm.Particular)
                        {

                            errores.Add(new ErrorArmadoItem
                            {
                                Mensaje = $"Ncm invalido para este subregimen",
                                Ncm = item.Ncm
                            });
                        }
                    }
                    else
                    {
                        if (item.DatosNCM.Tipo != TipoNcm.Ncm)
                        {

                            errores.Add(new ErrorArmadoItem
                            {
                                Mensaje = $"Ncm invalido para este subregimen",
                                Ncm = item.Ncm
                            });

                        }
                    }
                    // The validator is built from the suffixes allowed for this NCM and applied to
                    // every input line that carries it.
                    var validadorSufijos = new ValidadorSufijos(item.Sufijos);


                    foreach (var subitem in caratulaCompleta.Subitems.Where(x => x.Ncm == item.Ncm))
                    {

                        if (!validadorSufijos.ValidarSufijos(subitem.Sufijos)) {

                            errores.Add(new ErrorArmadoItem
                            {
                                Mensaje = $"Sufijos invalidos",
                                Ncm = subitem.Ncm,
                                Sufijos = subitem.Sufijos,
                                CantidadEstadistica = subitem.CantidadEstadistica,
                                CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                                KgNeto = subitem.KgNeto,
                                Orden = subitem.Orden
                            });

                        }
                    }
                }
                else
                {
                    // An unknown NCM adds a single error without line details. Its lines are not
                    // suffix-checked and are not added to dictNcm.
                    errores.Add(new ErrorArmadoItem
                    {
                        Mensaje = $"Ncm invalido",
                        Ncm = item.Ncm
                    });
                }

            }


            // Particular is nullable. Only an explicit true makes CodigoAfip mandatory.
            if (subregimen.Particular == true)
            {
                foreach (var item in caratulaCompleta.Subitems.Where(x => x.CodigoAfip == null))
                {
                    errores.Add(new ErrorArmadoItem
                    {
                        Mensaje = $"Falta codigo afip",
                        Ncm = item.Ncm,
                        Sufijos = item.Sufijos,
                        CantidadEstadistica = item.CantidadEstadistica,
                        CodigoUnidadEstadistica = item.CodigoUnidadEstadistica,
                        KgNeto = item.KgNeto,
                        Orden = item.Orden
                    });
                }
            }


            // All NCM, suffix and AFIP errors are gathered first and returned together, so the
            // user sees every NCM problem in one pass.
            if (errores.Any())
            {
                return new Resultado
                {
                    Errores = errores.ToList()
                };
            }

            double tiempoValidacion = sw.Elapsed.TotalSeconds;
            logger.Debug($"Tiempo validacion ncm {tiempoValidacion} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

            ArmadoItems.Caratula caratulaDA = mapper.Map<ArmadoItems.Caratula>(caratulaCompleta.Caratula);

            List<ArmadoItems.Subitem> subitemsDA = mapper.Map<List<ArmadoItems.Subitem>>(caratulaCompleta.Subitems);
            AsignarSubitems(caratulaDA, subitemsDA);

            // CodigoAfip is kept only for particular subregimens. Everywhere else it is cleared
            // before anything is stored.
            if (subregimen.Particular != true)
            {
                foreach (var item in subitemsDA)
                {
                    item.CodigoAfip = null;
                }
            }

            await progresoArmadoItems.EnviarMensajeProgreso("Validando unidades");
            // From here on each validator returns a fresh set, and the first stage with errors
            // stops the run. Later stages may therefore assume the earlier ones passed.
            errores = ValidarUnidadDeclarada(subitemsDA);
            if (errores.Any())
            {
                return new Resultado
                {
                    Errores = errores.ToList()
                };
            }

            await progresoArmadoItems.EnviarMensajeProgreso("Validando kilos");
            errores = ValidarKilos(caratulaDA, subitemsDA);
            if (errores.Any())
            {
                return new Resultado
                {
                    Errores = errores.ToList()
                };
            }

            await progresoArmadoItems.EnviarMensajeProgreso("Validando paises");
            errores = await ValidarPaises(caratulaDA, subitemsDA);
            if (errores.Any())
            {
                return new Resultado
                {
                    Errores = errores.ToList()
                };
            }

            await progresoArmadoItems.EnviarMensajeProgreso("Validando cantidades");
            errores = ValidarCantidades(caratulaDA, subitemsDA);
            if (errores.Any())
            {
                return new Resultado
                {
                    Errores = errores.ToList()
                };
            }

            var resultadoCatalogos = mapper.Map<List<ArmadoItems.Catalogo>>(caratulaCompleta.Catalogos);
            var resultadoArticuloCatalogo = mapper.Map<List<ArmadoItems.ArticuloCatalogo>>(caratulaCompleta.Articulos);

            // A null invoice list or null prorrateo-code list becomes empty, so the insert loops
            // below simply do nothing.
#if ARMADO_OTRA_VERSION
            var resultadoFacturas = caratulaCompleta.Caratula.Facturas?.Select(x => new FacturaCaratula
            {
                NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                Carpeta = caratulaCompleta.Caratula.Carpeta,
                CaratulaId = caratulaCompleta.Caratula.Id,
                Numero = x
            }) ?? Enumerable.Empty<FacturaCaratula>();
#endif

#if ARMADO_OTRA_VERSION
            var resultadoCodigosProrrateoCaratula = caratulaCompleta.Caratula.CodigosProrrateo?.Select(x => new CodigoProrrateoCaratula
            {
                NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                Carpeta = caratulaCompleta.Caratula.Carpeta,
                CaratulaId = caratulaCompleta.Caratula.Id,
                CodigoProrrateo = x.CodigoProrrateo,
                Flete = x.Flete,
                FleteDivisa = x.FleteDivisa,
                Seguro = x.Seguro,
                SeguroDivisa = x.SeguroDivisa,
            }) ?? Enumerable.Empty<CodigoProrrateoCaratula>();
#else
            var resultadoCodigosProrrateoCaratula = Enumerable.Empty<CodigoProrrateoCaratula>();
#endif

            var resultadoVentajasArticulo = new List<ArmadoItems.VentajaArticulo>();
            var resultadoObservacionesArticulo = new List<ArmadoItems.ObservacionesArticulo>();
            var resultadoInformacionComplementariaArticulo = new List<ArmadoItems.InformacionComplementariaArticulo>();
            foreach (var articulo in caratulaCompleta.Articulos)
            {
                // Only benefits and extra information whose Anexo matches the caratula's
                // AnexoVentajas are carried over. Entries from other annexes are dropped.
#if ARMADO_OTRA_VERSION
                if (articulo.Ventajas != null) resultadoVentajasArticulo.AddRange(articulo.Ventajas.Where(x => x.Anexo == caratulaCompleta.Caratula.AnexoVentajas).Select(x => new ArmadoItems.VentajaArticulo
                {
                    NroClientePrivenex = articulo.NroClientePrivenex,
                    CaratulaId = caratulaCompleta.Caratula.Id,
                    EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                    Carpeta = caratulaCompleta.Caratula.Carpeta,
                    CodigoCatalogo = articulo.CodigoCatalogo,
                    CodigoArticulo = articulo.CodigoArticulo,
                    Codigo = x.Codigo,
                    Descripcion = x.Descripcion,
                }));
#endif

                if (articulo.Observaciones != null)
                {
                    // Orden is the zero-based position of the observation, so the text order
                    // survives the insert.
                    for (int i = 0; i < articulo.Observaciones.Count; i++)
                    {
                        resultadoObservacionesArticulo.Add(new ArmadoItems.ObservacionesArticulo()
                        {
                            CodigoCatalogo = articulo.CodigoCatalogo,
                            CodigoArticulo = articulo.CodigoArticulo,
                            NroClientePrivenex = articulo.NroClientePrivenex,
                            Orden = i,
                            Texto = articulo.Observaciones[i]
                        });
                    }
                }

#if ARMADO_OTRA_VERSION
                if (articulo.InformacionComplementaria != null) resultadoInformacionComplementariaArticulo.AddRange(articulo.InformacionComplementaria.Where(x => x.Anexo == caratulaCompleta.Caratula.AnexoVentajas).Select(x => new ArmadoItems.InformacionComplementariaArticulo
                {
                    NroClientePrivenex = articulo.NroClientePrivenex,
                    CaratulaId = caratulaCompleta.Caratula.Id,
                    EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                    Carpeta = caratulaCompleta.Caratula.Carpeta,
                    CodigoCatalogo = articulo.CodigoCatalogo,
                    CodigoArticulo = articulo.CodigoArticulo,
                    Codigo = x.Codigo,
                    Descripcion = x.Descripcion,
                    Valor = x.Valor
                }));
#endif

            }

            double tiempoHastaPreparacion = sw.Elapsed.TotalSeconds;
            double tiempoPreparacion = tiempoHastaPreparacion - tiempoValidacion;
            logger.Debug($"Tiempo preparacion {tiempoPreparacion} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

            // The per-caratula table doubles as a lock. If it already exists, another run is
            // building this caratula.
            var tablaCaratulaExists = await db.QueryFirstAsync<bool>("SELECT CASE WHEN OBJECT_ID('dbo.Caratulas-' + @Id) IS NOT NULL THEN 1 ELSE 0 END", new { caratulaCompleta.Caratula.Id });

            // This check sits before the try, so the finally does not run here and the other run's
            // tables are left intact.
            if (tablaCaratulaExists) { sw.Stop(); throw new Exception("Hay otro proceso armando los items de esta caratula"); }

            // A ']' in the id is doubled so the id can sit inside the [...] table names used in
            // the raw SQL below. A null id stays null.
            string idTablas = caratulaCompleta.Caratula.Id?.Replace("]", "]]");

            try
            {
                await progresoArmadoItems.EnviarMensajeProgreso("Inicializando armado items");

                // The stored caratula is flagged as in process while the temporary tables are
                // filled.
                caratulaDA.Procesando = true;


                await db.ExecuteAsync("CrearTablasTemporales", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                await db.ExecuteAsync("InsertCaratula", caratulaDA, commandType: CommandType.StoredProcedure);

                foreach (var codigoProrrateoCaratula in resultadoCodigosProrrateoCaratula)
                {
                    await db.ExecuteAsync("InsertCodigosProrrateoCaratula", codigoProrrateoCaratula, commandType: CommandType.StoredProcedure);
                }

                foreach (var subitem in subitemsDA)
                {
                    // A blank TipoItem is stored as "N".
                    await db.ExecuteAsync("InsertSubitem", new { subitem.CaratulaId, subitem.Id, subitem.NroClientePrivenex, subitem.EmpresaId, subitem.Carpeta, subitem.IdCatalogo, subitem.IdArticulo, subitem.Orden, subitem.Descripcion, subitem.DescripcionRensatix, subitem.Ncm, subitem.CodigoUnidadDeclarada, subitem.CantidadDeclarada, subitem.Naladisa, subitem.CodigoUnidadEstadistica, subitem.CantidadEstadistica, subitem.CodigoUnidadDerEspecifico, subitem.CantidadDerEspecifico, subitem.PrecioUnitario, subitem.TotalFob, subitem.CodigoPaisOrigen, subitem.CodigoPaisProcedencia, subitem.CodigoEstadoMercaderia, subitem.Sufijos, subitem.KgBruto, subitem.KgNeto, subitem.KgNetoUnitario, subitem.Filler, subitem.CodigoProrrateo, subitem.InsumosAConsumo, subitem.InsumosTemporales, subitem.BienUso, subitem.CertificadoOrigen, subitem.Otros, subitem.CodigoCIP, TipoItem = string.IsNullOrWhiteSpace(subitem.TipoItem) ? "N" : subitem.TipoItem, subitem.ItemAsociado, subitem.CodigoEAN, subitem.AjusteIncluir, subitem.AjusteDeducir, subitem.NroFactura, subitem.Flete, subitem.Seguro, subitem.Lista, subitem.CodigoAfip }, commandType: CommandType.StoredProcedure);
                }

                foreach (var catalogo in resultadoCatalogos)
                {
                    await db.ExecuteAsync("InsertCatalogo", new { caratulaCompleta.Caratula.Id, catalogo.Codigo, catalogo.Descripcion, catalogo.NroClientePrivenex, catalogo.SufijoAA }, commandType: CommandType.StoredProcedure);
                }

                // The same catalogue/article pair is inserted only once, even when several input
                // articles share it.
                foreach (var articuloCatalogo in resultadoArticuloCatalogo.DistinctBy(x => new { x.CodigoCatalogo, x.CodigoArticulo }))
                {
                    await db.ExecuteAsync("InsertArticuloCatalogo", new
                    {
                        caratulaCompleta.Caratula.Id,
                        articuloCatalogo.CodigoCatalogo,
                        articuloCatalogo.CodigoArticulo,
                        articuloCatalogo.NroClientePrivenex,
                        articuloCatalogo.Ncm,
                        articuloCatalogo.CodigoUnidadDeclarada,
                        articuloCatalogo.PrecioUnitario,
                        articuloCatalogo.CodigoPaisOrigen,
                        articuloCatalogo.CodigoEstadoMercaderia,
                        articuloCatalogo.Sufijos,
                        articuloCatalogo.CodigoProrrateo,
                        articuloCatalogo.BienUso,

                        articuloCatalogo.Cancelaciones,
                        articuloCatalogo.CancelacionNroItem,
                        articuloCatalogo.CancelacionNroSubitem,
                        articuloCatalogo.CantidadCancelaciones,
                        articuloCatalogo.DerechoEspecifico,
                        articuloCatalogo.Descripcion,
                        articuloCatalogo.DescripcionRensatix,
                        articuloCatalogo.Estado,
                        articuloCatalogo.Filler,
                        articuloCatalogo.Fob,
                        articuloCatalogo.IdNormasOrigenNaladisa,
                        articuloCatalogo.IdNormasOrigenNCM,
                        articuloCatalogo.InsumosAConsumo,
                        articuloCatalogo.InsumosTemporales,
                        articuloCatalogo.KgNeto,
                        articuloCatalogo.KgUnitario,
                        articuloCatalogo.Lapi,
                        articuloCatalogo.Naladisa,
                        articuloCatalogo.ONCAACategoria,
                        articuloCatalogo.ONCAACortes,
                        articuloCatalogo.Otros,
                        articuloCatalogo.ValorDerechoEspecifico,
                        articuloCatalogo.CodigoPaisProcedencia

                    }, commandType: CommandType.StoredProcedure);
                }

                foreach (var ventajaArticulo in resultadoVentajasArticulo)
                {
                    await db.ExecuteAsync("InsertVentajaArticulo", new { caratulaCompleta.Caratula.Id, ventajaArticulo.Codigo, ventajaArticulo.CodigoArticulo, ventajaArticulo.CodigoCatalogo, ventajaArticulo.Descripcion, ventajaArticulo.NroClientePrivenex }, commandType: CommandType.StoredProcedure);
                }

                foreach (var informacionComplementariaArticulo in resultadoInformacionComplementariaArticulo)
                {
                    await db.ExecuteAsync("InsertInformacionComplementariaArticulo", new { caratulaCompleta.Caratula.Id, informacionComplementariaArticulo.Codigo, informacionComplementariaArticulo.CodigoArticulo, informacionComplementariaArticulo.CodigoCatalogo, informacionComplementariaArticulo.Descripcion, informacionComplementariaArticulo.NroClientePrivenex, informacionComplementariaArticulo.Valor }, commandType: CommandType.StoredProcedure);
                }

                double tiempoHastaInsert = sw.Elapsed.TotalSeconds;
                double tiempoInsert = tiempoHastaInsert - tiempoHastaPreparacion;
                logger.Debug($"Tiempo insert {tiempoInsert} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");


                await progresoArmadoItems.EnviarMensajeProgreso("Prorrateando subitems");

                // The order matters: freight and insurance are spread first, then net kilos, then
                // the FOB adjustment. The include and deduct adjustments are spread only when the
                // caratula total is positive. UpdateSubitemsConKgNeto runs last, after the kilos
                // have been spread.
                await db.ExecuteAsync("ProrrateoFleteSeguroSubitems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                await db.ExecuteAsync("ProrrateoKgNetoSubitems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                await db.ExecuteAsync("ProrrateoAjusteFobSubitems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                if (caratulaCompleta.Caratula.AjusteIncluir > 0)
                {
                    await db.ExecuteAsync("ProrrateoAjusteIncluirSubitems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);
                }

                if (caratulaCompleta.Caratula.AjusteDeducir > 0)
                {
                    await db.ExecuteAsync("ProrrateoAjusteDeducirSubitems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);
                }

                await db.ExecuteAsync("UpdateSubitemsConKgNeto", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                double tiempoHastaProrrateo = sw.Elapsed.TotalSeconds;
                double tiempoProrrateo = tiempoHastaProrrateo - tiempoHastaInsert;
                logger.Debug($"Tiempo prorrateo {tiempoProrrateo} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");


                // These checks read the stored subitems rather than the input, because spreading
                // can fill in or leave blank the quantities and kilos.
                await progresoArmadoItems.EnviarMensajeProgreso("Validando cantidades luego de prorrateo kg neto");

                var subitemsSinCantidad = await db.QueryAsync<ArmadoItems.Subitem>($"SELECT * FROM [Subitems-{idTablas}] WHERE CantidadDeclarada=0 OR CantidadDeclarada IS NULL");

                // errores is the empty set returned by ValidarCantidades. All four checks below
                // add to it, and it is returned only after all of them have run.
                foreach (var subItem in subitemsSinCantidad)
                {
                    errores.Add(new ErrorArmadoItem
                    {
                        Mensaje = $"Falta la cantidad declarada",
                        Ncm = subItem.Ncm,
                        Sufijos = subItem.Sufijos,
                        CantidadEstadistica = subItem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subItem.CodigoUnidadEstadistica,
                        KgNeto = subItem.KgNeto,
                        Orden = subItem.Orden
                    });

                }

                subitemsSinCantidad = await db.QueryAsync<ArmadoItems.Subitem>($"SELECT * FROM [Subitems-{idTablas}] WHERE CantidadEstadistica=0 OR CantidadEstadistica IS NULL");

                foreach (var subItem in subitemsSinCantidad)
                {
                    errores.Add(new ErrorArmadoItem
                    {
                        Mensaje = $"Falta la cantidad estadistica",
                        Ncm = subItem.Ncm,
                        Sufijos = subItem.Sufijos,
                        CantidadEstadistica = subItem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subItem.CodigoUnidadEstadistica,
                        KgNeto = subItem.KgNeto,
                        Orden = subItem.Orden
                    });
                }


                subitemsSinCantidad = await db.QueryAsync<ArmadoItems.Subitem>($"SELECT * FROM [Subitems-{idTablas}] WHERE kgneto=0 OR kgneto IS NULL");
                foreach (var subItem in subitemsSinCantidad)
                {
                    errores.Add(new ErrorArmadoItem
                    {
                        Mensaje = $"Falta Kilogramos Neto {subItem.IdArticulo} cantidad: {subItem.CantidadDeclarada} fob total: {subItem.TotalFob}",
                        Ncm = subItem.Ncm,
                        Sufijos = subItem.Sufijos,
                        CantidadEstadistica = subItem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subItem.CodigoUnidadEstadistica,
                        KgNeto = subItem.KgNeto,
                        Orden = subItem.Orden
                    });
                }

                // A state code made only of spaces counts as missing, just like NULL.
                subitemsSinCantidad = await db.QueryAsync<ArmadoItems.Subitem>($"SELECT * FROM [Subitems-{idTablas}] WHERE ltrim(rtrim(CodigoEstadoMercaderia)) = '' OR CodigoEstadoMercaderia IS NULL");
                foreach (var subItem in subitemsSinCantidad)
                {
                    errores.Add(new ErrorArmadoItem
                    {
                        Mensaje = $"Falta Estado de la Mercaderia articulo: {subItem.IdArticulo} cantidad: {subItem.CantidadDeclarada} fob total: {subItem.TotalFob}",
                        Ncm = subItem.Ncm,
                        Sufijos = subItem.Sufijos,
                        CantidadEstadistica = subItem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subItem.CodigoUnidadEstadistica,
                        KgNeto = subItem.KgNeto,
                        Orden = subItem.Orden
                    });
                }

                double tiempoHastaUltimaValidacion = sw.Elapsed.TotalSeconds;
                double tiempoUltimaValidacion = tiempoHastaUltimaValidacion - tiempoHastaProrrateo;
                logger.Debug($"Tiempo ultima validacion {tiempoUltimaValidacion} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

                if (errores.Any())
                {
                    return new Resultado
                    {
                        Errores = errores.ToList()
                    };
                }

                await progresoArmadoItems.EnviarMensajeProgreso("Agrupando subitems");

                // When no description grouping option is given, grouping ignores the description.
                var agrupamientoDescripcionSimi = caratulaCompleta.OpcionesArmadoItems.AgrupamientoDescripcionSimi ?? Privenex.Zaltano4.Entidades.AgrupamientoDescripcionSimi.NoUsarDescripcion;

                // Grouping gets a longer timeout of 120 seconds, since it runs over the whole
                // caratula in SQL.
                await db.ExecuteAsync("AgruparSubitems", new { caratulaId = caratulaCompleta.Caratula.Id, usarCodigoArticulo = caratulaCompleta.OpcionesArmadoItems.AgruparPorNroArticulo, agrupamientoDescripcionSimi = agrupamientoDescripcionSimi }, commandTimeout: 120, commandType: CommandType.StoredProcedure);

                var subitemsAgrupadosDuplicados = await db.QueryAsync<ArmadoItems.SubitemAgrupado>("SelectSubitemsAgrupadosDuplicados", new { caratulaId = caratulaCompleta.Caratula.Id }, commandTimeout: 120, commandType: CommandType.StoredProcedure);

                List<ArmadoItems.SubitemAgrupado> subitemsAgrupadosList = subitemsAgrupadosDuplicados.ToList();

                // Up to three merge passes are made. After each pass the duplicates are queried
                // again, since a merge can create new duplicates.
                for (int i = 0; i < 3; i++)
                {
                    // j advances only when nothing is merged. A merge removes rows from the list,
                    // so the same index must be looked at again.
                    for (int j = 0; j < subitemsAgrupadosList.Count;)
                    {
                        var subitemActual = subitemsAgrupadosList[j];

                        // Rows that share CodigoArticuloParaAgrupar and Ncm are merged into one
                        // row. The quantities, amounts, kilos, inputs, adjustments, freight and
                        // insurance are summed. Orden takes the lowest value, and the other codes
                        // come from the first row.
                        var subitemsConMismoNroArticuloYNomenclador = subitemsAgrupadosList.Where(x => x.CodigoArticuloParaAgrupar == subitemActual.CodigoArticuloParaAgrupar && x.Ncm == subitemActual.Ncm).ToList();

                        if (subitemsConMismoNroArticuloYNomenclador.Count > 1)
                        {
                            // When the merged rows disagree on catalogue, article or description,
                            // that field is set to "Agrupados!".
                            var subitemAgrupar = new ArmadoItems.SubitemAgrupado
                            {
                                Ncm = subitemsConMismoNroArticuloYNomenclador[0].Ncm,
                                CodigoUnidadDeclarada = subitemsConMismoNroArticuloYNomenclador[0].CodigoUnidadDeclarada,
                                CodigoPaisOrigen = subitemsConMismoNroArticuloYNomenclador[0].CodigoPaisOrigen,
                                CodigoPaisProcedencia = subitemsConMismoNroArticuloYNomenclador[0].CodigoPaisProcedencia,
                                CodigoEstadoMercaderia = subitemsConMismoNroArticuloYNomenclador[0].CodigoEstadoMercaderia,
                                Filler = subitemsConMismoNroArticuloYNomenclador[0].Filler,
                                CodigoProrrateo = subitemsConMismoNroArticuloYNomenclador[0].CodigoProrrateo,
                                TieneInsumosAConsumo = subitemsConMismoNroArticuloYNomenclador[0].TieneInsumosAConsumo,
                                InsumosAConsumo = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.InsumosAConsumo),
                                TieneInsumosTemporales = subitemsConMismoNroArticuloYNomenclador[0].TieneInsumosTemporales,
                                InsumosTemporales = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.InsumosTemporales),
                                CodigoEAN = subitemsConMismoNroArticuloYNomenclador[0].CodigoEAN,
                                IdCatalogo = subitemsConMismoNroArticuloYNomenclador.Select(x => new { x.IdCatalogo }).Distinct().Count() > 1 ? "Agrupados!" : subitemsConMismoNroArticuloYNomenclador[0].IdCatalogo,
                                IdArticulo = subitemsConMismoNroArticuloYNomenclador.Select(x => new { x.IdArticulo }).Distinct().Count() > 1 ? "Agrupados!" : subitemsConMismoNroArticuloYNomenclador[0].IdArticulo,
                                TieneVentajas = subitemsConMismoNroArticuloYNomenclador[0].TieneVentajas,
                                TieneInformacionComplementaria = subitemsConMismoNroArticuloYNomenclador[0].TieneInformacionComplementaria,
                                Descripcion = subitemsConMismoNroArticuloYNomenclador.Select(x => x.Descripcion).Distinct().Count() > 1 ? "Agrupados!" : subitemsConMismoNroArticuloYNomenclador[0].Descripcion,
                                Sufijos = subitemsConMismoNroArticuloYNomenclador[0].Sufijos,
                                CantidadDeclarada = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.CantidadDeclarada),
                                CantidadEstadistica = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.CantidadEstadistica),
                                TotalFob = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.TotalFob),
                                KgBruto = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.KgBruto),
                                KgNeto = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.KgNeto),
                                AjusteIncluir = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.AjusteIncluir),
                                AjusteDeducir = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.AjusteDeducir),
                                CodigoUnidadEstadistica = subitemsConMismoNroArticuloYNomenclador[0].CodigoUnidadEstadistica,
                                Orden = subitemsConMismoNroArticuloYNomenclador.Min(x => x.Orden),
                                Flete = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.Flete),
                                Seguro = subitemsConMismoNroArticuloYNomenclador.Sum(x => x.Seguro),
                                CodigoArticuloParaAgrupar = subitemsConMismoNroArticuloYNomenclador[0].CodigoArticuloParaAgrupar,
                                TipoItem = subitemsConMismoNroArticuloYNomenclador[0].TipoItem,
                                Lista = subitemsConMismoNroArticuloYNomenclador[0].Lista,
                                BienUso = subitemsConMismoNroArticuloYNomenclador[0].BienUso,
                                DescripcionParaAgrupar = subitemsConMismoNroArticuloYNomenclador[0].DescripcionParaAgrupar,
                                Naladisa = subitemsConMismoNroArticuloYNomenclador[0].Naladisa,
                                CodigoAfip = subitemsConMismoNroArticuloYNomenclador[0].CodigoAfip,
                            };

                            // The unit price is derived from the summed totals, e.g. a FOB of 150
                            // over a quantity of 30 gives 5.
                            subitemAgrupar.PrecioUnitario = subitemAgrupar.TotalFob / subitemAgrupar.CantidadDeclarada;

                            // SCOPE_IDENTITY returns the id of this row. That id becomes the new
                            // target in IdRel.
                            var idSubitemAgrupar = await db.QueryFirstAsync<long>($"INSERT INTO [SubitemsAgrupados-{idTablas}] ([Ncm],[CodigoUnidadDeclarada],[CodigoPaisOrigen],[CodigoPaisProcedencia],[CodigoEstadoMercaderia],[Filler],[CodigoProrrateo],[TieneInsumosAConsumo],[TieneInsumosTemporales],[CodigoEAN],[IdCatalogo],[IdArticulo],[PrecioUnitario],[Sufijos],[CantidadDeclarada],[CantidadEstadistica],[TotalFob],[KgBruto],[KgNeto],[InsumosAConsumo],[InsumosTemporales],[AjusteIncluir],[AjusteDeducir],[CodigoUnidadEstadistica],[Orden],[Flete],[Seguro],[TieneVentajas],[TieneInformacionComplementaria],[Descripcion],[CodigoArticuloParaAgrupar],[TipoItem],[Lista],[BienUso],[DescripcionParaAgrupar],[Naladisa],[CodigoAfip]) VALUES (@Ncm,@CodigoUnidadDeclarada,@CodigoPaisOrigen,@CodigoPaisProcedencia,@CodigoEstadoMercaderia,@Filler,@CodigoProrrateo,@TieneInsumosAConsumo,@TieneInsumosTemporales,@CodigoEAN,@IdCatalogo,@IdArticulo,@PrecioUnitario,@Sufijos,@CantidadDeclarada,@CantidadEstadistica,@TotalFob,@KgBruto,@KgNeto,@InsumosAConsumo,@InsumosTemporales,@AjusteIncluir,@AjusteDeducir,@CodigoUnidadEstadistica,@Orden,@Flete,@Seguro,@TieneVentajas,@TieneInformacionComplementaria,@Descripcion,@CodigoArticuloParaAgrupar,@TipoItem,@Lista,@BienUso,@DescripcionParaAgrupar,@Naladisa,@CodigoAfip) SELECT SCOPE_IDENTITY()",
                            new
                            {
                                subitemAgrupar.Ncm,
                                subitemAgrupar.CodigoUnidadDeclarada,
                                subitemAgrupar.CodigoPaisOrigen,
                                subitemAgrupar.CodigoPaisProcedencia,
                                subitemAgrupar.CodigoEstadoMercaderia,
                                subitemAgrupar.Filler,
                                subitemAgrupar.CodigoProrrateo,
                                subitemAgrupar.TieneInsumosAConsumo,
                                subitemAgrupar.TieneInsumosTemporales,
                                subitemAgrupar.CodigoEAN,
                                subitemAgrupar.IdCatalogo,
                                subitemAgrupar.IdArticulo,
                                subitemAgrupar.PrecioUnitario,
                                subitemAgrupar.Sufijos,
                                subitemAgrupar.CantidadDeclarada,
                                subitemAgrupar.CantidadEstadistica,
                                subitemAgrupar.TotalFob,
                                subitemAgrupar.KgNeto,
                                subitemAgrupar.KgBruto,
                                subitemAgrupar.InsumosAConsumo,
                                subitemAgrupar.InsumosTemporales,
                                subitemAgrupar.AjusteIncluir,
                                subitemAgrupar.AjusteDeducir,
                                subitemAgrupar.CodigoUnidadEstadistica,
                                subitemAgrupar.Orden,
                                subitemAgrupar.Flete,
                                subitemAgrupar.Seguro,
                                subitemAgrupar.TieneVentajas,
                                subitemAgrupar.TieneInformacionComplementaria,
                                subitemAgrupar.Descripcion,
                                subitemAgrupar.CodigoArticuloParaAgrupar,
                                subitemAgrupar.TipoItem,
                                subitemAgrupar.Lista,
                                subitemAgrupar.BienUso,
                                subitemAgrupar.DescripcionParaAgrupar,
                                subitemAgrupar.Naladisa,
                                CodigoAfip = subitemAgrupar.CodigoAfip ?? "",
                            });

                            foreach (var subitemAgrupado in subitemsConMismoNroArticuloYNomenclador)
                            {
                                // IdRel is repointed before the old row is deleted, so no input
                                // subitem loses its link to a grouped row.
                                await db.ExecuteAsync($"UPDATE [IdRel-{idTablas}] SET SubitemAgrupadoId=@NuevoId WHERE SubitemAgrupadoId=@Id", new { subitemAgrupado.Id, NuevoId = idSubitemAgrupar });

                                await db.ExecuteAsync($"DELETE FROM [SubitemsAgrupados-{idTablas}] WHERE Id=@Id", new { subitemAgrupado.Id });

                                subitemsAgrupadosList.Remove(subitemAgrupado);
                            }
                        }
                        else
                        { j++; }
                    }

                    subitemsAgrupadosDuplicados = await db.QueryAsync<ArmadoItems.SubitemAgrupado>("SelectSubitemsAgrupadosDuplicados", new { caratulaId = caratulaCompleta.Caratula.Id }, commandTimeout: 120, commandType: CommandType.StoredProcedure);

                    subitemsAgrupadosList = subitemsAgrupadosDuplicados.ToList();

                }

                double tiempoHastaAgrupamiento = sw.Elapsed.TotalSeconds;
                double tiempoAgrupamiento = tiempoHastaAgrupamiento - tiempoHastaUltimaValidacion;
                logger.Debug($"Tiempo agrupado subitems {tiempoAgrupamiento} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

                await progresoArmadoItems.EnviarMensajeProgreso("Agrupando items");

                await db.ExecuteAsync("AgruparItems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandTimeout: 120, commandType: CommandType.StoredProcedure);

                double tiempoHastaAgrupamientoItems = sw.Elapsed.TotalSeconds;
                double tiempoAgrupamientoItems = tiempoHastaAgrupamientoItems - tiempoHastaAgrupamiento;
                logger.Debug($"Tiempo agrupado items {tiempoAgrupamientoItems} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

                await progresoArmadoItems.EnviarMensajeProgreso("Grabando resultado de armado en los subitems");

                var dictItems = new Dictionary<long, ArmadoItems.Item>();

                // SelectItems returns one row per grouped subitem. The dictionary folds those rows
                // into one Item per Id, each collecting its subitems.
                await db.QueryAsync<ArmadoItems.Item, ArmadoItems.SubitemAgrupado, ArmadoItems.Item>("SelectItems", (item, subitemAgrupado) =>
                {
                    if (!dictItems.TryGetValue(item.Id, out var itemExistente))
                    {
                        itemExistente = item;
                        dictItems.Add(item.Id, itemExistente);
                    }
                    itemExistente.SubitemsAgrupados.Add(subitemAgrupado);
                    return itemExistente;
                }, new { caratulaId = caratulaCompleta.Caratula.Id }, splitOn: "SubitemAgrupadoId", commandType: CommandType.StoredProcedure);



                var resultadoItems = dictItems.Select(x => x.Value).ToList();
                // New items created by splitting get Orden values above the highest existing
                // NroItem. With no numbered item at all, they start at 1.
                int nroItem = resultadoItems.Max(x => x.NroItem) ?? 0;
                // Items with more than 300 grouped subitems are split into chunks of 300. The
                // first chunk stays in the original item and each later chunk becomes a copy. For
                // example, 650 subitems leave 300 in the original and make items of 300 and 50.
                var itemsConMasDe1000Subitems = resultadoItems.Where(x => x.SubitemsAgrupados.Count > 300).ToList();
                foreach (var item in itemsConMasDe1000Subitems)
                {
                    foreach (var subitemsAgrupados in item.SubitemsAgrupados.ToList().SplitInParts(300).Skip(1))
                    {
                        foreach (var subitemSalida in subitemsAgrupados)
                        {
                            item.SubitemsAgrupados.Remove(subitemSalida);
                        }
                        // The copy keeps every field of the original except those reset here. The
                        // totals are recomputed from the chunk alone.
                        var it = item.Copy();
                        it.Orden = ++nroItem;
                        // The article id is taken from the chunk only when all its subitems share
                        // one article.
                        if (subitemsAgrupados.Select(x => x.IdArticulo).Distinct().Count() == 1) it.IdArticulo = subitemsAgrupados.First().IdArticulo;
                        it.SubitemsAgrupados = new List<ArmadoItems.SubitemAgrupado>(subitemsAgrupados);
                        it.CantidadDeclarada = subitemsAgrupados.Sum(x => x.CantidadDeclarada);
                        it.CantidadEstadistica = subitemsAgrupados.Sum(x => x.CantidadEstadistica);
                        it.TotalFob = subitemsAgrupados.Sum(x => x.TotalFob);
                        it.KgBruto = subitemsAgrupados.Sum(x => x.KgBruto);
                        it.KgNeto = subitemsAgrupados.Sum(x => x.KgNeto);
                        it.InsumosAConsumo = subitemsAgrupados.Sum(x => x.InsumosAConsumo);
                        it.InsumosTemporales = subitemsAgrupados.Sum(x => x.InsumosTemporales);
                        it.AjusteDeducir = subitemsAgrupados.Sum(x => x.AjusteDeducir);
                        it.AjusteIncluir = subitemsAgrupados.Sum(x => x.AjusteIncluir);
                        it.PrecioUnitario = it.TotalFob / it.CantidadDeclarada;
                        it.Flete = subitemsAgrupados.Sum(x => x.Flete);
                        it.Seguro = subitemsAgrupados.Sum(x => x.Seguro);
                        it.CantidadDerEspecifico = subitemsAgrupados.Sum(x => x.CantidadDerEspecifico);
                        resultadoItems.Add(it);
                    }

                    // The original item now holds only the first chunk, so its totals are
                    // recomputed from what is left.
                    var itemSalida = item.SubitemsAgrupados;

                    if (itemSalida.Select(x => x.IdArticulo).Distinct().Count() == 1)
                    {
                        item.IdArticulo = itemSalida.First().IdArticulo;
                        item.CodigoEAN = itemSalida.First().CodigoEAN;
                    }

                    item.CantidadDeclarada = itemSalida.Sum(x => x.CantidadDeclarada);
                    item.CantidadEstadistica = itemSalida.Sum(x => x.CantidadEstadistica);
                    item.TotalFob = itemSalida.Sum(x => x.TotalFob);
                    item.KgBruto = itemSalida.Sum(x => x.KgBruto);
                    item.KgNeto = itemSalida.Sum(x => x.KgNeto);
                    item.InsumosAConsumo = itemSalida.Sum(x => x.InsumosAConsumo);
                    item.InsumosTemporales = itemSalida.Sum(x => x.InsumosTemporales);
                    item.AjusteDeducir = itemSalida.Sum(x => x.AjusteDeducir);
                    item.AjusteIncluir = itemSalida.Sum(x => x.AjusteIncluir);
                    item.PrecioUnitario = item.TotalFob / item.CantidadDeclarada;
                    item.Flete = itemSalida.Sum(x => x.Flete);
                    item.Seguro = itemSalida.Sum(x => x.Seguro);
                    item.CantidadDerEspecifico = itemSalida.Sum(x => x.CantidadDerEspecifico);
                }

                // Only two orderings exist: by article code then Orden, or by load Orden. Any
                // other value throws, after validation has passed but before numbering.
                // Las opciones de esta versión son por NCM (la que envía el cliente, en lugar del código de artículo) o por carga.
                if (caratulaCompleta.OpcionesArmadoItems.Ordenamiento == OrdenItems.Ncm)
                {
                    resultadoItems = resultadoItems.OrderBy(x => x.Ncm).ThenBy(x => x.Orden).ToList();

                    foreach (var item in resultadoItems)
                    {
                        item.SubitemsAgrupados = item.SubitemsAgrupados.OrderBy(x => x.Ncm).ThenBy(x => x.Orden).ToList();

                        // A single-subitem item takes that subitem's EAN.
                        if (item.SubitemsAgrupados.Count == 1) { item.CodigoEAN = item.SubitemsAgrupados.First().CodigoEAN; }
                    }

                }
                else if (caratulaCompleta.OpcionesArmadoItems.Ordenamiento == OrdenItems.Carga)
                {
                    resultadoItems = resultadoItems.OrderBy(x => x.Orden).ToList();
                    foreach (var item in resultadoItems)
                    {
                        item.SubitemsAgrupados = item.SubitemsAgrupados.OrderBy(x => x.Orden).ToList();

                        if (item.SubitemsAgrupados.Count == 1) { item.CodigoEAN = item.SubitemsAgrupados.First().CodigoEAN; }
                    }

                }
                else
                {
                    throw new Exception("Tipo de ordenamiento desconocido");
                }

                // The amount that may legitimately differ from the caratula FOB is the AjusteFob.
                // When prorrateo codes exist, their freight sum replaces it.
                decimal diferenciafob = caratulaCompleta.Caratula.AjusteFob ?? 0;

#if ARMADO_OTRA_VERSION
                if (caratulaCompleta.Caratula.CodigosProrrateo?.Any() == true)
                {
                    diferenciafob = caratulaCompleta.Caratula.CodigosProrrateo.Sum(x => x.Flete);
                }
#endif
                // Whatever difference remains goes to the item with the highest FOB. For example,
                // items totalling 1000 against a caratula FOB of 980 with an allowance of 20 leave
                // 0, so no change is made.
                diferenciafob = resultadoItems.Sum(x => x.TotalFob) - caratulaCompleta.Caratula.TotalFob - diferenciafob;

                if (diferenciafob != 0)
                {
                    var itemConSumaMasAlta = resultadoItems.WithMaxValue(x => x.TotalFob);
                    if (itemConSumaMasAlta != null)
                    {
                        itemConSumaMasAlta.TotalFob -= diferenciafob;
                    }
                }

                // Items with no freight count as 0. The rounding gap goes to the item with the
                // most freight, so the item freight adds up to the caratula freight.
                decimal diferenciaFlete = resultadoItems.Sum(x => x.Flete ?? 0) - caratulaCompleta.Caratula.Flete;
                if (diferenciaFlete != 0)
                {
                    var itemConSumaMasAlta = resultadoItems.WithMaxValue(x => x.Flete);
                    if (itemConSumaMasAlta != null)
                    {
                        itemConSumaMasAlta.Flete -= diferenciaFlete;
                    }
                }

                decimal diferenciaSeguro = resultadoItems.Sum(x => x.Seguro ?? 0) - caratulaCompleta.Caratula.Seguro;
                if (diferenciaSeguro != 0)
                {
                    var itemConSumaMasAlta = resultadoItems.WithMaxValue(x => x.Seguro);
                    if (itemConSumaMasAlta != null)
                    {
                        itemConSumaMasAlta.Seguro -= diferenciaSeguro;
                    }
                }

                var cotizaciones = await TipoCambioDA.GetCotizaciones();

                int nroItemRensatix = 0;
                foreach (var item in resultadoItems)
                {

                    if (!String.IsNullOrWhiteSpace(caratulaCompleta.Caratula.CodigoDivisaSeguro))
                    {
                        var cotizacionSeguro = cotizaciones.FirstOrDefault(x => x.CodigoSIM == caratulaCompleta.Caratula.CodigoDivisaSeguro);
                        // The published selling rate for the currency is used when one is listed;
                        // otherwise the caratula's own rate is used. The result is rounded to 2
                        // decimals, e.g. 100 × 1.105 gives 110.50.
                        item.Seguro_DOL = item.Seguro * (cotizacionSeguro?.TipoPaseVenta ?? caratulaCompleta.Caratula.TipoCambioSeguro);
                        if (item.Seguro_DOL != null)
                        {
                            item.Seguro_DOL = Math.Round(item.Seguro_DOL.Value, 2);
                        }
                    }

                    if (!String.IsNullOrWhiteSpace(caratulaCompleta.Caratula.CodigoDivisaFlete))
                    {
                        var cotizacionFlete = cotizaciones.FirstOrDefault(x => x.CodigoSIM == caratulaCompleta.Caratula.CodigoDivisaFlete);

                        item.Flete_DOL = item.Flete * (cotizacionFlete?.TipoPaseVenta ?? caratulaCompleta.Caratula.TipoCambioFlete);

                        if (item.Flete_DOL != null)
                        {
                            item.Flete_DOL = Math.Round(item.Flete_DOL.Value, 2);
                        }
                    }

                    // FOB and both adjustments use the same rate, the one for the caratula's FOB
                    // currency.
                    decimal cotizacionFob = cotizaciones.FirstOrDefault(x => x.CodigoSIM == caratulaCompleta.Caratula.CodigoDivisaFob)?.TipoPaseVenta ?? caratulaCompleta.Caratula.TipoCambioFob;

                    item.TotalFob_DOL = Math.Round(item.TotalFob * cotizacionFob, 2);
                    item.AjusteDeducir_DOL = item.AjusteDeducir * cotizacionFob;
                    if (item.AjusteDeducir_DOL != null)
                    {
                        item.AjusteDeducir_DOL = Math.Round(item.AjusteDeducir_DOL.Value, 2);
                    }
                    item.AjusteIncluir_DOL = item.AjusteIncluir * cotizacionFob;
                    if (item.AjusteIncluir_DOL != null)
                    {
                        item.AjusteIncluir_DOL = Math.Round(item.AjusteIncluir_DOL.Value, 2);
                    }

                    int nroSubitem = 0;

                    // Item numbers are given in the final sort order, starting at 1.
                    item.NroItem = ++nroItemRensatix;

                    foreach (var subitemAgrupado in item.SubitemsAgrupados)
                    {
                        subitemAgrupado.NroItem = item.NroItem;
                        // An item with a single subitem gets subitem number 0. With several, the
                        // subitems are numbered 1, 2, 3, and so on.
                        subitemAgrupado.NroSubitem = item.SubitemsAgrupados.Count > 1 ? ++nroSubitem : 0;
                    }

                    // The same gap correction is applied inside each item, so the subitem FOB adds
                    // up to the item FOB after the item-level adjustment.
                    decimal diferenciaFobSubitem = item.SubitemsAgrupados.Sum(x => x.TotalFob) - item.TotalFob;

                    if (diferenciaFobSubitem != 0)
                    {
                        var subitemConSumaMasAlta = item.SubitemsAgrupados.WithMaxValue(x => x.TotalFob);
                        if (subitemConSumaMasAlta != null)
                        {
                            subitemConSumaMasAlta.TotalFob -= diferenciaFobSubitem;
                        }
                    }

                    // The ?? applies to the whole subtraction. If either the subitem sum or the
                    // item freight is null, the difference is 0 and nothing is adjusted.
                    decimal diferenciaFleteSubitem = item.SubitemsAgrupados.Sum(x => x.Flete) - item.Flete ?? 0;
                    if (diferenciaFleteSubitem != 0)
                    {
                        var subitemConSumaMasAlta = item.SubitemsAgrupados.WithMaxValue(x => x.Flete);
                        if (subitemConSumaMasAlta != null)
                        {
                            subitemConSumaMasAlta.Flete -= diferenciaFleteSubitem;
                        }
                    }

                    decimal diferenciaSeguroSubitem = item.SubitemsAgrupados.Sum(x => x.Seguro) - item.Seguro ?? 0;
                    if (diferenciaSeguroSubitem != 0)
                    {
                        var subitemConSumaMasAlta = item.SubitemsAgrupados.WithMaxValue(x => x.Seguro);
                        if (subitemConSumaMasAlta != null)
                        {
                            subitemConSumaMasAlta.Seguro -= diferenciaSeguroSubitem;
                        }
                    }
                }

                // IdRel links each input subitem to its grouped row. Joining it with the numbered
                // grouped rows gives each input subitem its final item and subitem number.
                IEnumerable<IdRel> resultadoId = await db.QueryAsync<IdRel>($"SELECT * FROM [IdRel-{idTablas}]");

                var resultadoMapeos = (from item in resultadoItems
                                       from subitemAgrupado in item.SubitemsAgrupados
                                       select subitemAgrupado).ToList();

                List<MapeoSubitemARensatix> mapeoItemSubitem = resultadoId.Join(resultadoMapeos, x => x.SubitemAgrupadoId, y => y.Id, (idRel, subitemsAgrupados) => new MapeoSubitemARensatix
                {
                    NroItemRensatix = (int)subitemsAgrupados.NroItem,
                    NroSubitemRensatix = (int)subitemsAgrupados.NroSubitem,
                    SubitemId = idRel.SubitemId
                }).ToList();

                foreach (var mapeoItem in mapeoItemSubitem)
                {
                    // The final numbers are written back to IdRel so the joins that follow can see
                    // them.
                    await db.ExecuteAsync($"UPDATE [IdRel-{idTablas}] SET NroItemRensatix=@NroItemRensatix,\r\n                    NroSubitemRensatix=@NroSubitemRensatix WHERE SubitemId=@SubitemId", new { mapeoItem.NroItemRensatix, mapeoItem.NroSubitemRensatix, mapeoItem.SubitemId });

                }

                List<VentajaItem> resultadoVentajasItem = new List<VentajaItem>();

                IEnumerable<ItemInfComp> mapeoItemVentajas = await db.QueryAsync<ItemInfComp>("SelectVentajasItems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                var ahora = DateTime.Now;

                foreach (var grupo in mapeoItemVentajas.GroupBy(x => x.ItemId))
                {
                    // First throws if a grouped id returned by the procedure is not in any item.
                    var item = resultadoItems.First(x => x.SubitemsAgrupados.Any(y => y.Id == grupo.Key));

                    resultadoVentajasItem.AddRange(grupo.Select(x => new VentajaItem
                    {
                        NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                        CaratulaId = caratulaCompleta.Caratula.Id,
                        EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                        Carpeta = caratulaCompleta.Caratula.Carpeta,
                        Codigo = x.Codigo,
                        NroItem = item.NroItem ?? 0,
                        CreadoPor = 0,
                        CreadoEl = ahora,
                        ModificadoPor = 0,
                        ModificadoEl = ahora
                    }));
                }

                List<InformacionComplementariaItem> resultadoInformacionComplementariaItem = new List<InformacionComplementariaItem>();

                IEnumerable<ItemInfComp> mapeoItemInformacionComplementaria = await db.QueryAsync<ItemInfComp>("SelectInformacionComplementariaItems", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);

                foreach (var grupo in mapeoItemInformacionComplementaria.GroupBy(x => x.ItemId))
                {
                    var item = resultadoItems.First(x => x.SubitemsAgrupados.Any(y => y.Id == grupo.Key));

                    resultadoInformacionComplementariaItem.AddRange(grupo.Select(x => new InformacionComplementariaItem
                    {
                        NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                        CaratulaId = caratulaCompleta.Caratula.Id,
                        EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                        Carpeta = caratulaCompleta.Caratula.Carpeta,
                        Codigo = x.Codigo,
                        NroItem = item.NroItem ?? 0,
                        CreadoPor = 0,
                        CreadoEl = ahora,
                        ModificadoPor = 0,
                        ModificadoEl = ahora
                    }));
                }

                // Only for subregimens of type I. The stamp count is taken from the declared
                // quantity when its unit is "07", otherwise from the statistical quantity when
                // that unit is "07"; any other item is skipped. The quantity is truncated to an
                // int.
                if (subregimen.Tipo == "I")
                {
                    foreach (var item in resultadoItems)
                    {
                        int cantidad;
                        if (item.CodigoUnidadDeclarada == "07") cantidad = (int)item.CantidadDeclarada;
                        else if (item.CodigoUnidadEstadistica == "07") cantidad = (int)item.CantidadEstadistica;
                        else continue;

                        if (dictNcm[item.Ncm].TieneEstampillado)
                        {
                            // Any existing stamp-count entry for the item is replaced, so each
                            // item keeps at most one.
                            int indice = resultadoInformacionComplementariaItem.FindIndex(x => x.NroItem == item.NroItem && x.Codigo == "CANT.ESTAMPILLAS");
                            if (indice > -1)
                            {
                                resultadoInformacionComplementariaItem.RemoveAt(indice);
                            }
                            resultadoInformacionComplementariaItem.Add(new InformacionComplementariaItem
                            {
                                NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                                CaratulaId = caratulaCompleta.Caratula.Id,
                                Carpeta = caratulaCompleta.Caratula.Carpeta,
                                EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                                Codigo = "CANT.ESTAMPILLAS",
                                Valor = cantidad.ToString(),
                                NroItem = item.NroItem.Value,
                                CreadoPor = 0,
                                CreadoEl = ahora,
                                ModificadoPor = 0,
                                ModificadoEl = ahora
                            });
                        }
                    }
                }

                // Cancellations are linked to their grouped subitem through IdRel and grouped by
                // item, subitem, article and statistical unit.
#if ARMADO_OTRA_VERSION
                var resultadoCancelaciones = caratulaCompleta.Cancelaciones.Join(resultadoId, x => x.SubitemId, y => y.SubitemId, (cancelacion, idRel) => new { cancelacion, idRel }).Join(resultadoMapeos, x => x.idRel.SubitemAgrupadoId, y => y.Id, (cancelacionIdRel, subitemsAgrupados) => new
                {
                    CantidadCancelada = cancelacionIdRel.cancelacion.CantidadEstadistica,
                    cancelacionIdRel.idRel.IdArticulo,
                    cancelacionIdRel.idRel.IdCatalogo,
                    subitemsAgrupados.CantidadEstadistica,
                    subitemsAgrupados.CodigoUnidadEstadistica,
                    subitemsAgrupados.NroClientePrivenex,
                    NroItem = (int)subitemsAgrupados.NroItem,
                    NroSubitem = (int)subitemsAgrupados.NroSubitem
                }).GroupBy(x => new
                {
                    x.NroItem,
                    x.NroSubitem,
                    x.IdArticulo,
                    x.IdCatalogo,
                    x.NroClientePrivenex,
                    x.CodigoUnidadEstadistica,
                    x.CantidadEstadistica
                }).Select(grupo => new Privenex.Zaltano4.Entidades.CancelacionItem
                {
                    NroItem = grupo.Key.NroItem,
                    NroSubitem = grupo.Key.NroSubitem,
                    IdArticulo = grupo.Key.IdArticulo,
                    IdCatalogo = grupo.Key.IdCatalogo,
                    NroClientePrivenex = grupo.Key.NroClientePrivenex,
                    CodigoUnidadEstadistica = grupo.Key.CodigoUnidadEstadistica,
                    CantidadEstadistica = grupo.Key.CantidadEstadistica,
                    CantidadCancelada = grupo.Sum(x => x.CantidadCancelada)
                }).ToList();
#else
                var resultadoCancelaciones = new List<Privenex.Zaltano4.Entidades.CancelacionItem>();
#endif

                var itemsDA0 = mapperAEntidades.Map<List<Privenex.Zaltano4.Entidades.Item>>(resultadoItems);
                // Item 0 carries the caratula-level values: the standard and royalty flags, the
                // adjustments, and the forced origin country and goods state. It is numbered 0 so
                // it never clashes with real items.
                itemsDA0.Insert(0, new Privenex.Zaltano4.Entidades.Item { NroItem = 0, Standard = caratulaCompleta.Caratula.ForzarStandard, Regalias = caratulaCompleta.Caratula.ForzarRegalias, AjusteIncluir = caratulaCompleta.Caratula.AjusteIncluir, AjusteDeducir = caratulaCompleta.Caratula.AjusteDeducir });

                if (caratulaCompleta.Caratula.ForzarPaisOrigen == true) { itemsDA0[0].CodigoPaisOrigen = caratulaCompleta.Caratula.CodigoPaisOrigen; }
                if (caratulaCompleta.Caratula.ForzarEstadoMercaderia == true) { itemsDA0[0].CodigoEstadoMercaderia = caratulaCompleta.Caratula.CodigoEstadoMercaderia; }

                // These loops also cover item 0, so the reduction benefit is added at caratula
                // level as well.
                if (caratulaCompleta.OpcionesArmadoItems.AgregarReduccionIva == true)
                {
                    foreach (var item in itemsDA0)
                    {
                        resultadoVentajasItem.Add(new VentajaItem
                        {
                            NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                            CaratulaId = caratulaCompleta.Caratula.Id,
                            EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                            Carpeta = caratulaCompleta.Caratula.Carpeta,
                            Codigo = "IVAADREDUCCION",
                            NroItem = item.NroItem,
                            CreadoPor = 0,
                            CreadoEl = ahora,
                            ModificadoPor = 0,
                            ModificadoEl = ahora
                        });
                    }
                }

                if (caratulaCompleta.OpcionesArmadoItems.AgregarReduccionGanancias == true)
                {
                    foreach (var item in itemsDA0)
                    {
                        resultadoVentajasItem.Add(new VentajaItem
                        {
                            NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                            CaratulaId = caratulaCompleta.Caratula.Id,
                            EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                            Carpeta = caratulaCompleta.Caratula.Carpeta,
                            Codigo = "GANANEXIMICION",
                            NroItem = item.NroItem,
                            CreadoPor = 0,
                            CreadoEl = ahora,
                            ModificadoPor = 0,
                            ModificadoEl = ahora
                        });
                    }
                }


#if ARMADO_OTRA_VERSION
                var resultadoVentajasImportador = caratulaCompleta.VentajasImportador.Where(x => x.Anexo == caratulaCompleta.Caratula.AnexoVentajas).ToList();
#else
                var resultadoVentajasImportador = new List<VentajaImportador>();
#endif

                foreach (var item in itemsDA0)
                {
                    // Item 0 gets no export coefficient and no importer benefits.
                    if (item.NroItem != 0)
                    {
                        if (subregimen.Tipo == "E" && caratulaCompleta.OpcionesArmadoItems.CalcularCoeficienteExpo)
                        {
                            // The export coefficient strips the NCM's export duty out of the
                            // value, e.g. a 10 percent duty gives 100/110.
                            item.CoeficienteExpo = 100 / (100 + dictNcm[item.Ncm].PorcentajeDerechoExportacion);
                        }
                        else
                        {
                            item.CoeficienteExpo = 1;
                        }

                        var ventajasFiltradasPorNcm = resultadoVentajasImportador.Where(x => x.Ncm == item.Ncm).ToList();

                        // Only benefit codes the item does not already have are added, and each is
                        // added once.
                        var codigosVentajasNoAplicadas = ventajasFiltradasPorNcm.Select(x => x.CodigoVentaja).Except(resultadoVentajasItem.Where(x => x.NroItem == item.NroItem).Select(x => x.Codigo));

                        foreach (var item1 in codigosVentajasNoAplicadas)
                        {
                            resultadoVentajasItem.Add(new VentajaItem
                            {
                                NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex,
                                CaratulaId = caratulaCompleta.Caratula.Id,
                                EmpresaId = caratulaCompleta.Caratula.EmpresaId,
                                Carpeta = caratulaCompleta.Caratula.Carpeta,
                                Codigo = item1,
                                NroItem = item.NroItem,
                                CreadoPor = 0,
                                CreadoEl = ahora,
                                ModificadoPor = 0,
                                ModificadoEl = ahora
                            });
                        }

                    }
                    item.CaratulaId = caratulaCompleta.Caratula.Id;
                    item.Carpeta = caratulaCompleta.Caratula.Carpeta;
                    item.NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex;
                    item.EmpresaId = caratulaCompleta.Caratula.EmpresaId;

                    // The cooperating-country option is set only for subregimens listed for
                    // income-tax advances.
                    if (LiquidacionDA.SubregimenesAnticipoGanancias.Contains(caratulaCompleta.Caratula.CodigoSubregimen))
                    {
                        item.PaisCooperanteAnticipoGanancias = caratulaCompleta.OpcionesArmadoItems.PaisCooperanteAnticipoGanancias;
                    }

                    item.CalcularMultas = caratulaCompleta.OpcionesArmadoItems.CalcularMultas;
                    item.CalcularImpuestosInternos = caratulaCompleta.OpcionesArmadoItems.CalcularImpuestosInternos;
                    item.CalcularRegimenMineria = caratulaCompleta.OpcionesArmadoItems.CalcularRegimenMineria;

                    if (!string.IsNullOrWhiteSpace(item.Ncm) && dictAnexosAnt.TryGetValue(item.Ncm, out int anexoSYDELIAEsperado))
                    {
                        item.AnexoSYDELIA = anexoSYDELIAEsperado;
                    }
                }

                var valoresCriterio = await GetValoresCriterio();

                List<Privenex.Zaltano4.Entidades.SubitemAgrupado> subitemsAgrupadosDA = mapperAEntidades.Map<List<Privenex.Zaltano4.Entidades.SubitemAgrupado>>(resultadoMapeos);
                foreach (var subitemAgrupado in subitemsAgrupadosDA)
                {
                    subitemAgrupado.CaratulaId = caratulaCompleta.Caratula.Id;
                    subitemAgrupado.Carpeta = caratulaCompleta.Caratula.Carpeta;
                    subitemAgrupado.NroClientePrivenex = caratulaCompleta.Caratula.NroClientePrivenex;
                    subitemAgrupado.EmpresaId = caratulaCompleta.Caratula.EmpresaId;

                    if (dictAnexosAnt.TryGetValue(subitemAgrupado.Ncm, out int anexoSYDELIAEsperado))
                    {
                        subitemAgrupado.AnexoSYDELIA = anexoSYDELIAEsperado;
                    }

                    // A subitem has a criterion value when some rule matches its declared unit and
                    // its statistical unit, and the rule either has no NCM pattern or its pattern
                    // matches the NCM.
                    // El ValorCriterio de esta versión nombra posiciones y países de origen (como en ValidarValoresCriterio).
                    subitemAgrupado.TieneValorCriterio = valoresCriterio.Any(x => x.Posiciones.Contains(subitemAgrupado.Ncm) && x.Paises.Contains(subitemAgrupado.CodigoPaisOrigen));

                }

                // For these subregimens the item description is either the forced caratula text or
                // the distinct input descriptions joined by ", ", in subitem order.
                if (caratulaCompleta.Caratula.CodigoSubregimen == "SIMI" || caratulaCompleta.Caratula.CodigoSubregimen == "SIRA" || caratulaCompleta.Caratula.CodigoSubregimen == "SEDI")
                {
                    foreach (var grupo in mapeoItemSubitem.GroupBy(x => x.NroItemRensatix))
                    {
                        var itemActual = itemsDA0.First(x => x.NroItem == grupo.Key);

                        if (caratulaCompleta.Caratula.ForzarDescripcionMercaderia == true)
                        {
                            itemActual.Descripcion = caratulaCompleta.Caratula.DescripcionMercaderia ?? "";
                        }
                        else
                        {
                            itemActual.Descripcion = String.Join(", ", grupo.OrderBy(x => x.NroSubitemRensatix).Join(caratulaCompleta.Subitems, x => x.SubitemId, y => y.Id, (x, y) => y.DescripcionRensatix).Distinct());
                        }
                    }
                }

                // Every input subitem must have ended up in some item. If one did not, the run
                // throws instead of returning a partial result.
                if (caratulaCompleta.Subitems.Select(x => x.Id).Except(mapeoItemSubitem.Select(x => x.SubitemId)).Any())
                {
                    throw new Exception($"Hay un subitem que no fue a parar a ningun item - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

                }

                double tiempoUltimosJoins = sw.Elapsed.TotalSeconds - tiempoHastaAgrupamientoItems;
                logger.Debug($"Tiempo ultimos joins {tiempoUltimosJoins} segundos - Caratula {caratulaCompleta.Caratula.Carpeta} empresa {caratulaCompleta.Caratula.EmpresaId} Nro Cliente Privenex {caratulaCompleta.Caratula.NroClientePrivenex}");

                return new Resultado
                {
                    Items = itemsDA0,
                    SubitemsAgrupados = subitemsAgrupadosDA,
                    MapeosSubitems = mapeoItemSubitem,
                    InformacionComplementaria = resultadoInformacionComplementariaItem,
                    Cancelaciones = resultadoCancelaciones,
                    Ventajas = resultadoVentajasItem
                };
            }
            finally
            {
                // The finally runs on a normal return, on an error return and on an exception. It
                // always drops the temporary tables, which also releases the lock checked at the
                // start.
                sw.Stop();

                await db.ExecuteAsync("BorrarTablasTemporales", new { caratulaId = caratulaCompleta.Caratula.Id }, commandType: CommandType.StoredProcedure);
            }
        }
    }
}
