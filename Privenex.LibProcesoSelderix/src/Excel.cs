/*
 * Turns customs-declaration data and Selderix folder data into report rows and Excel workbooks,
 * and reads Excel files back into the Selderix tables. The import and export report builders clamp
 * the date range to a start date and load period-wide lists through ProcesoRETDA. They query
 * Selderix headers through a ProcesoSelderixDA opened in a using block, then match the two by
 * internal-file identifier and upper-cased declaration number, scaling amounts by a per-article
 * share. The workbook writers create a LibroReporteExcel, add sheets and columns, and call
 * GenerarExcel as their last step. The intervention and Interlog importers read the first visible
 * sheet with NPOI and persist through one GuardarCambios call once every row is processed.
 */
using Privenex.LibReporteExcel4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using NPOI.HSSF.UserModel;
using Privenex.LibProcesoSelderix.Entidades;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using log4net;

namespace Privenex.LibProcesoSelderix
{
    /// <summary>
    /// Holds only static members. The only shared state is the static readonly start dates and
    /// concept-code lists, and no method keeps data between calls.
    /// </summary>
    public class Excel
    {
        /// <summary>
        /// Earliest dates the reports cover. Earlier "desde" and "hasta" values are raised to
        /// these.
        /// </summary>
        public static readonly DateTime fechaInicioImpo = new DateTime(2018, 1, 24);
        /// <summary>
        /// fechaInicioImpo clamps only GenerarReporteImpo, and fechaInicioExpo clamps
        /// GenerarReporteDiarioExpo and GenerarReporteExpoPorItem. GenerarReporteEntregado and the
        /// combined workbook pass their dates through without this clamp.
        /// </summary>
        public static readonly DateTime fechaInicioExpo = new DateTime(2018, 2, 5);

        /// <summary>
        /// Writes boolean cells as the two given texts, for example "Si"/"No" or "S"/"N".
        /// </summary>
        class FormateadorBoolean : FormateadorTipo<bool>
        {
            /// <summary>
            /// Both texts are set by the constructor and never reassigned, so one instance serves
            /// every bool value of the sheet it is registered on.
            /// </summary>
            string stringTrue;
            string stringFalse;
            public FormateadorBoolean(string stringTrue, string stringFalse)
            {
                this.stringTrue = stringTrue;
                this.stringFalse = stringFalse;
            }

            /// <summary>
            /// Example: FormateadorBoolean("Si", "No") turns true into "Si". The same class built
            /// with "S" and "N" serves the Interlog article sheet, so each sheet picks its own pair
            /// when it registers the formatter.
            /// </summary>
            public override string Formatear(bool valor)
            {
                return valor ? stringTrue : stringFalse;
            }
        }

        /// <summary>
        /// Registered on the DiarioExpo sheet of the combined workbook, which is the only place
        /// this class is used here.
        /// </summary>
        class FormateadorTimeSpan : FormateadorTipo<TimeSpan>
        {
            /// <summary>
            /// Negative spans keep their sign, so minus 12 hours gives "-0.50 dias". A zero span
            /// gives "0.00 dias".
            /// </summary>
            public override string Formatear(TimeSpan valor)
            {
                // TotalDays with two decimals: 36 hours prints as "1.50 dias", using the current
                // culture's decimal separator.
                return valor.TotalDays.ToString("f2") + " dias";
            }
        }

        /// <summary>
        /// Used by GenerarExcelReporteArticulosSelderix to turn an EstadoArticuloSelderix value
        /// into cell text.
        /// </summary>
        class FormateadorEstadoArticuloSelderix : FormateadorTipo<EstadoArticuloSelderix>
        {
            public override string Formatear(EstadoArticuloSelderix valor)
            {
                // The text comes straight from MensajeError with no extra formatting added here.
                return valor.MensajeError();
            }
            
        }

        /// <summary>
        /// Builds one export row per invoice of each shipment folder. Each folder row is cloned and
        /// then overlaid with that invoice's data.
        /// </summary>
        public static List<Entidades.Excel.FilaReporteDiarioExpo> GenerarReporteDiarioExpo(DateTime desde, DateTime hasta)
        {            
            // The log shows the dates as received, before the clamp below changes them.
            Logs.logger.Debug("desde " + desde.ToShortDateString() + " hasta " + hasta.ToShortDateString() + "fecha inicio expo "+Excel.fechaInicioExpo.ToShortDateString());
            // Dates before the export start date are raised to it. A range lying wholly earlier
            // collapses to that single day.
            if (desde < fechaInicioExpo)
                desde = fechaInicioExpo;
            if (hasta < fechaInicioExpo)
                hasta = fechaInicioExpo;

            Logs.logger.Debug("por consultar: var reportePorCarpeta = ProcesoRETDA.ReporteDiarioExpo(desde, hasta)");
            // The folder rows are requested with the clamped range. Each row's Carpeta is later
            // matched against a Selderix header's Interno.
            var reportePorCarpeta = ProcesoRETDA.ReporteDiarioExpo(desde, hasta);
            Logs.logger.Debug("Obtuvo" + reportePorCarpeta.Count);

            // Collects one row per pair of folder and invoice number. Folders without a header or
            // without articles contribute nothing.
            var reporteFinal = new List<Entidades.Excel.FilaReporteDiarioExpo>();
            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                // Headers come from a second source for the same clamped range and for Exportacion
                // only. A folder row is expanded only if its Carpeta appears among these headers.
                var caratulasSelderix = selderixDA.SeleccionarCaratulasSelderixConOficializacionEnFecha(desde, hasta, TipoOperacion.Exportacion);
                Logs.logger.Debug("Consulte var caratulasSelderix = selderixDA.SeleccionarCaratulasSelderixConOficializacionEnFecha(desde, hasta, TipoOperacion.Exportacion) trajo "+caratulasSelderix.Count);
                // A folder with no Selderix header has no invoices and is skipped. Any other
                // failure while matching is logged and rethrown, so no partial report is returned.
                try
                {
                    foreach (var item in reportePorCarpeta)
                    {
                        // The match is an exact, case-sensitive string comparison. When several
                        // headers share an Interno, only the first one returned is used.
                        var caratulaSelderix = caratulasSelderix.FirstOrDefault(c => c.Interno == item.Carpeta);
                        if (caratulaSelderix == null)
                            continue;
                        // Invoice data is taken from the first article of each invoice group, so
                        // the articles in one invoice are expected to agree on these fields.
                        var gruposNroFactura = caratulaSelderix.Articulos.GroupBy(a => a.NroFactura).ToList();
                        // GroupBy keeps the order in which invoice numbers first appear. Example:
                        // articles on invoices A, B, A give two rows, A then B, and a header whose
                        // Articulos is empty gives none.
                        foreach (var facturaSelderix in gruposNroFactura)
                        {
                            var itemDuplicado = item.Clonar();
                            // NroFactura is the group key, so articles with a null invoice number
                            // end up together in one row whose NroFactura is null.
                            itemDuplicado.NroFactura = facturaSelderix.Key;
                            itemDuplicado.FechaFactura = facturaSelderix.First().FechaFactura;
                            itemDuplicado.ValorFactura = facturaSelderix.First().ValorFactura;
                            itemDuplicado.DivisaFactura = facturaSelderix.First().DivisaFactura;
                            // Consignee, value, currency and date come from the invoice group
                            // rather than the folder row, and they replace whatever Clonar carried
                            // over.
                            itemDuplicado.Consignatario = facturaSelderix.First().ConsignatarioFactura;
                            // ToUpper is skipped on null so the consignee can stay null.
                            if (itemDuplicado.Consignatario != null)
                                itemDuplicado.Consignatario = itemDuplicado.Consignatario.ToUpper();
                            // Volume comes from the invoice's VolumenTotalFactura, so two invoices
                            // in one folder can show different volumes.
                            itemDuplicado.Volumen = facturaSelderix.First().VolumenTotalFactura;
                            reporteFinal.Add(itemDuplicado);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged with its details and rethrown unchanged. The using
                    // block still disposes selderixDA on the way out.
                    Logs.logger.Error("Error al vincular las caratulas de selderix con las filas del reporte diario expo", ex);
                    throw;
                }
                // Rows are sorted by invoice number, and rows with the same number keep their
                // folder order.
                return reporteFinal.OrderBy(f => f.NroFactura).ToList();
            }
        }

        /// <summary>
        /// Builds per-folder and per-item import rows from the period's final declarations. These
        /// are matched to Selderix headers through the SIMI each declaration cancels.
        /// </summary>
        public static void GenerarReporteImpo(DateTime desde, DateTime hasta, out List<Entidades.Excel.FilaReporteImpoItem> reportePorItem, out List<Entidades.Excel.FilaReporteImpo> reportePorCarpeta)
        {
            // Dates earlier than the import start are raised to it, so nothing before that date is
            // reported.
            if (desde < fechaInicioImpo)
                desde = fechaInicioImpo;
            if (hasta < fechaInicioImpo)
                hasta = fechaInicioImpo;
            
            // Both lists are filled across every header and handed to the out parameters only at
            // the end.
            var datosCarpeta = new List<Entidades.Excel.FilaReporteImpo>();
            var datosItem = new List<Entidades.Excel.FilaReporteImpoItem>();

            List<Entidades.CaratulaCaratulaRET> caratulasRensatix, simis; List<Entidades.ItemsArticulosRET> itemsRensatix;
            List<Entidades.ItemsSubitemsRET> itemsSubRensatix; List<Entidades.CaratulaLiquidacionItemRET> liquidacionesCaratulaRensatix;
            List<Entidades.CaratulaInfComplementariaRET> caratulasInfCompleRensatix; List<Entidades.ItemsInfComplementariaRET> itemInfCompleRensatix;
            List<Entidades.ItemsBeneficiosReintegrosRET> itemBeneficioReintegro; List<Entidades.ItemsLiquidacionItemRET> itemsLiquidaRensatix;
            List<Entidades.CaratulaBultosRET> bultosCaratulaRensatix;

            // One call loads every period list. In this method caratulasRensatix and itemsRensatix
            // drive the matching and simis gives the SIMI per internal file. The liquidation,
            // item-liquidation, subitem and bultos lists supply the amounts.
            ProcesoRETDA.OficializacionesPorFechaParaReporteImpo(desde, hasta, out caratulasRensatix, out simis,
                out itemsRensatix, out itemsSubRensatix,
                out liquidacionesCaratulaRensatix, out caratulasInfCompleRensatix, out itemInfCompleRensatix, out itemBeneficioReintegro, out itemsLiquidaRensatix, out bultosCaratulaRensatix);

            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                // Headers are limited to Importacion. Each one is processed in turn inside its own
                // try, and any exception that escapes ends the whole report.
                var caratulasSelderix = selderixDA.SeleccionarCaratulasSelderixConOficializacionEnFecha(desde, hasta, TipoOperacion.Importacion);
                
                foreach (var caratulaSelderix in caratulasSelderix)
                {
                    try
                    {
                        Logs.logger.Debug("Buscando honorarios interno " + caratulaSelderix.Interno);
                        // One query per header. The same fee value goes on every folder row
                        // produced for that header.
                        var honorariosInterno = ProcesoRETDA.HonorariosInterno(caratulaSelderix.Interno);

                        Logs.logger.Debug("Buscando simi del interno " + caratulaSelderix.Interno);
                        // Match the SIMI declaration by its own identifier, case-insensitively. A
                        // null identifier is treated as "" so ToUpperInvariant never sees null.
                        // First() throws when the internal file has no SIMI, and the catch below
                        // rethrows it.
                        var simiDelInterno = simis.First(s => (s.IDENTIFICADOR_PROPIO ?? "").ToUpperInvariant() == caratulaSelderix.Interno.ToUpperInvariant());

                        // A final declaration belongs to this internal file when at least one of
                        // its items cancels the SIMI found above. DESPACHO is compared as stored,
                        // while IDN_DESPACHO is upper-cased, so the grouping relies on DESPACHO
                        // already being upper case.
                        var caratulasRensatixCorrespondientes = caratulasRensatix
                            .Where(c => itemsRensatix.Any(i => i.IDN_DESPACHO.ToUpperInvariant() == c.DESPACHO && i.DECLARACION_A_CANCELAR == simiDelInterno.DESPACHO))
                            .ToList();
                        // These four subsets narrow the period-wide lists to this file's
                        // declarations before the per-declaration loop. Each Contains re-runs the
                        // Select, so the cost grows with declarations times rows.
                        var liquidacionesRensatix = liquidacionesCaratulaRensatix.Where(l => caratulasRensatixCorrespondientes.Select(c => c.DESPACHO).Contains(l.IDN_DESPACHO.ToUpperInvariant())).ToList();
                        // These lists keep only rows whose upper-cased IDN_DESPACHO equals the
                        // DESPACHO of one of the matched declarations. An internal file with no
                        // matching declaration leaves all four empty.
                        var itemsArticulosRensatix = itemsRensatix.Where(i => caratulasRensatixCorrespondientes.Select(c => c.DESPACHO).Contains(i.IDN_DESPACHO.ToUpperInvariant())).ToList();
                        var itemsLiquidacionRensatix = itemsLiquidaRensatix.Where(l => caratulasRensatixCorrespondientes.Select(c => c.DESPACHO).Contains(l.IDN_DESPACHO.ToUpperInvariant())).ToList();
                        var subitemsRensatix = itemsSubRensatix.Where(s => caratulasRensatixCorrespondientes.Select(c => c.DESPACHO).Contains(s.IDN_DESPACHO.ToUpperInvariant())).ToList();

                        // One folder row per matched declaration. An internal file cancelled by
                        // two final declarations produces two folder rows with the same Carpeta
                        // and Honorarios.
                        foreach (var caratulaRensatix in caratulasRensatixCorrespondientes)
                        {
                            // These narrow the file-level subsets to this one declaration, again
                            // comparing the upper-cased IDN_DESPACHO with DESPACHO.
                            var liquidacionesDe_caratulaRensatix = liquidacionesRensatix.Where(l => l.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatix.DESPACHO).ToList();
                            var itemsArticulosDe_caratulaRensatix = itemsArticulosRensatix.Where(i => i.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatix.DESPACHO).ToList();
                            var itemsLiquidacionDe_caratulaRensatix = itemsLiquidacionRensatix.Where(l => l.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatix.DESPACHO).ToList();
                            //Carpeta
                            var interno = caratulaSelderix.Interno;
                            // Carpeta always ends in "D01". A value already ending that way is
                            // kept, so "X123" and "X123D01" both become "X123D01".
                            if (!interno.EndsWith("D01"))
                                interno += "D01";

                            // CarpetaSelderix reads the header's first article, so a header with
                            // no articles throws here and the report stops. NroFactura comes from
                            // the declaration, not from the Selderix articles.
                            var filaCarpeta = new Entidades.Excel.FilaReporteImpo()
                            {
                                Carpeta = interno,
                                FechaOficializacion = caratulaRensatix.FECHA_OFICIALIZACION,
                                Despacho = caratulaRensatix.DESPACHO,
                                Aduana = caratulaRensatix.DescCodAduana,
                                Proveedor = caratulaRensatix.COMPRADOR_VENDEDOR,
                                AjusteIncluir = itemsArticulosDe_caratulaRensatix.Sum(i => i.AJUSTE_A_INCLUIR),
                                AjusteDeducir = itemsArticulosDe_caratulaRensatix.Sum(i => i.AJUSTE_A_DEDUCIR),
                                PesoBruto = caratulaRensatix.PESO_BRUTO_BULTOS,
                                CondicionVenta = caratulaRensatix.CONDICION_VENTA,
                                MontoFob = caratulaRensatix.MONTO_FOB,
                                DivisaFob = caratulaRensatix.DescDivisaFob,
                                BaseImponible = caratulaRensatix.BASE_IMPONIBLE,
                                MontoFlete = caratulaRensatix.MONTO_FLETE,
                                DivisaFlete = caratulaRensatix.DescDivisaFlete,
                                MontoSeguro = caratulaRensatix.MONTO_SEGURO,
                                DivisaSeguro = caratulaRensatix.DescDivisaSeguro,
                                PesoGuia = caratulaRensatix.PESO_GUIA,
                                Canal = caratulaRensatix.Canal,
                                FechaLiberacion = caratulaRensatix.FechaLiberacion,
                                FechaEntrega = caratulaSelderix.FechaEntregaImpo,
                                CarpetaSelderix = caratulaSelderix.Articulos.First().ReferenciaSelderixImpoDefinitiva,
                                Fecha = caratulaRensatix.FECHA_OFICIALIZACION,
                                FechaArribo = caratulaRensatix.FECHA_LLEGADA_TRANSPORTE,
                                NroFactura = caratulaRensatix.NroFactura
                            };

                            Logs.logger.Debug("Buscando SIMI correspondiente al despacho " + caratulaRensatix.DESPACHO);
                            // First() throws when a declaration has no items. The outer catch then
                            // rethrows and stops the whole import report.
                            filaCarpeta.SIMI = itemsArticulosDe_caratulaRensatix.First().DECLARACION_A_CANCELAR;

                            #region Obtener datos de impuestos/liquidacion
                            // Each total adds every matching item-liquidation row of the
                            // declaration, and with no match the Sum over an empty set gives 0.
                            // Example: two "010" rows of 100 and 25 give DerImportacion 125. No
                            // rounding is applied at folder level.
                            filaCarpeta.DerImportacion = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "010").Sum(l => l.MONTO_CONCEPTO);
                            // The three codes land in one total. Example: 10 under "011" and 5
                            // under "061" give TasaEstadistica 15.
                            filaCarpeta.TasaEstadistica = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "011" || l.CODIGO_CONCEPTO == "061" || l.CODIGO_CONCEPTO == "062").Sum(l => l.MONTO_CONCEPTO);
                            filaCarpeta.Iva = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "415").Sum(l => l.MONTO_CONCEPTO);
                            filaCarpeta.IvaAdic = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "422").Sum(l => l.MONTO_CONCEPTO);
                            filaCarpeta.ImpGanancias = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "424").Sum(l => l.MONTO_CONCEPTO);
                            filaCarpeta.CombustLiquidos = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "421").Sum(l => l.MONTO_CONCEPTO);
                            filaCarpeta.CombustLiquidosL246992 = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "428").Sum(l => l.MONTO_CONCEPTO);
                            filaCarpeta.ImpDioxidoCarbono = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "475").Sum(l => l.MONTO_CONCEPTO);

                            // Concept "900", when present, takes priority for IngBrutos. Only when
                            // it is absent are the codes in conceptosIngresosBrutos summed
                            // instead.
                            var ingBrutosZaltano = itemsLiquidacionDe_caratulaRensatix.FirstOrDefault(l => l.CODIGO_CONCEPTO == "900");
                            // Several "900" rows are all summed, not just the first one found.
                            if (ingBrutosZaltano != null)
                                filaCarpeta.IngBrutos = itemsLiquidacionDe_caratulaRensatix.Where(l => l.CODIGO_CONCEPTO == "900").Sum(l => l.MONTO_CONCEPTO);
                            else
                                filaCarpeta.IngBrutos = itemsLiquidacionDe_caratulaRensatix.Where(l => conceptosIngresosBrutos.Contains(l.CODIGO_CONCEPTO)).Sum(l => l.MONTO_CONCEPTO);
                            #endregion

                            // Country of provenance is taken from the first item in loaded order.
                            // Items from other countries are not reflected on the folder row.
                            filaCarpeta.PaisProcedencia = itemsArticulosDe_caratulaRensatix.First().DescPaisProcedencia;
                            // The Sum over nullable quantities gives null when every value is
                            // null, which ?? turns into 0. An empty set already sums to 0.
                            filaCarpeta.TotalBultos = bultosCaratulaRensatix.Where(cb => cb.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatix.DESPACHO).Sum(cb => cb.CANTIDAD_BULTOS_DECLARADOS) ?? 0;
                            // Only the first "500" row of this declaration is used. When there is
                            // none, Sim keeps its default.
                            var montoSim = liquidacionesRensatix.FirstOrDefault(l => l.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatix.DESPACHO && l.CODIGO_CONCEPTO == "500");
                            // Sim is read from the declaration-level liquidation list, while every
                            // other tax above comes from item-level liquidation rows.
                            if (montoSim != null)
                                filaCarpeta.Sim = montoSim.MONTO_CONCEPTO;
                            filaCarpeta.Honorarios = honorariosInterno;

                            Logs.logger.Debug("Agregando fila carpeta a lista");
                            // Folder rows are added as they are built, so they appear in header
                            // order and, within a header, in declaration order.
                            datosCarpeta.Add(filaCarpeta);
                        }

                        // Items are resolved per article line to an item, a subitem and a share.
                        // An article that cannot be resolved or matched is logged and skipped, not
                        // fatal.
                        var resolvedorNroItem = new ResolvedorNroItemRensatix(caratulaSelderix);
                        // This uses all period items cancelling the SIMI, not only those in
                        // caratulasRensatixCorrespondientes. The First() lookup below therefore
                        // throws if the item's declaration is outside that set.
                        var itemsRensatixYCaratulaConocida = itemsRensatix.Where(i => i.DECLARACION_A_CANCELAR == simiDelInterno.DESPACHO).ToList();
                        // Each article yields at most one item row. Articles that the resolver or
                        // the item lookup cannot place are skipped after an error log.
                        foreach (var item in caratulaSelderix.Articulos)
                        {
                            string nroItem; string nroSubitem; decimal cantidadPorcentaje;
                            try
                            {
                                // The resolver works from the header passed to its constructor and
                                // from the article's line number as a string. The
                                // cantidadPorcentaje it returns then multiplies every quantity and
                                // amount of the row.
                                resolvedorNroItem.BuscarNroItemYSubitemRensatix(item.LineaNro.ToString(), out cantidadPorcentaje, out nroItem, out nroSubitem);
                            }
                            catch (Exception ex)
                            {
                                Logs.logger.Error("No se encontro nro. item y nro. subitem de articulo con nro. linea " + item.LineaNro, ex);
                                // continue moves on to the next article, and the folder rows
                                // already built for this header are kept.
                                continue;
                            }

                            Logs.logger.Debug("Buscando item rensatix que cancela a item " + nroItem + " subitem " + nroSubitem + " del simi " + simiDelInterno.DESPACHO);
                            // NRO_ITEM_A_CANCELAR is left-padded to four digits so "12" matches
                            // the resolver's "0012". The Interlog loader pads item numbers to the
                            // same width.
                            var itemRensatixCorrespondienteAlItem = itemsRensatixYCaratulaConocida.FirstOrDefault(i => i.NRO_ITEM_A_CANCELAR.PadLeft(4, '0') == nroItem);
                            // A missing match is logged and skipped, unlike the lookups that use
                            // First and stop the report.
                            if (itemRensatixCorrespondienteAlItem == null)
                            {
                                Logs.logger.Error("No se encontro item nro. " + nroItem + " que cancela al simi " + simiDelInterno.DESPACHO);
                                continue;
                            }

                            Logs.logger.Debug("Buscando caratula " + itemRensatixCorrespondienteAlItem.IDN_DESPACHO.ToUpperInvariant());
                            // First() throws when the matched item's declaration is not among this
                            // file's declarations, aborting the report.
                            var caratulaRensatixCorrespondiente = caratulasRensatixCorrespondientes.First(c => c.DESPACHO == itemRensatixCorrespondienteAlItem.IDN_DESPACHO.ToUpperInvariant());

                            Logs.logger.Debug("Buscando items liquidacion correspondientes al item " + itemRensatixCorrespondienteAlItem.NRO_ITEM + " despacho " + caratulaRensatixCorrespondiente.DESPACHO);
                            // Item liquidations are matched on both the declaration and the item,
                            // comparing IDN_ITEM with NRO_ITEM as plain strings.
                            var itemsLiquidaDelItem = itemsLiquidacionRensatix
                                .Where(l => l.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatixCorrespondiente.DESPACHO && l.IDN_ITEM == itemRensatixCorrespondienteAlItem.NRO_ITEM).ToList();

                            Logs.logger.Debug("Creando fila item");
                            //Item
                            var carpeta = item.Interno;
                            // Carpeta here comes from the article's Interno rather than the
                            // header's, with the same "D01" rule as the folder rows.
                            if (!carpeta.EndsWith("D01"))
                                carpeta += "D01";
                            // Fields shared by both paths are set here. The subitem decision below
                            // fills the quantities, FOB, freight and taxes.
                            var filaItem = new Entidades.Excel.FilaReporteImpoItem()
                            {
                                Carpeta = carpeta,
                                FechaOficializacion = caratulaRensatixCorrespondiente.FECHA_OFICIALIZACION,
                                Despacho = caratulaRensatixCorrespondiente.DESPACHO,
                                Aduana = caratulaRensatixCorrespondiente.DescCodAduana,
                                SIMI = itemRensatixCorrespondienteAlItem.DECLARACION_A_CANCELAR,
                                Proveedor = caratulaRensatixCorrespondiente.COMPRADOR_VENDEDOR,
                                PaisProcedencia = itemRensatixCorrespondienteAlItem.DescPaisProcedencia,
                                PaisOrigen = itemRensatixCorrespondienteAlItem.DescPaisOrigen,
                                PosicionArancelaria = itemRensatixCorrespondienteAlItem.POSICION_ARANCELARIA,
                                CodArticulo = item.ArticuloNro,
                                FechaEntrega = caratulaSelderix.FechaEntregaImpo,
                                FechaLiberacion = caratulaRensatixCorrespondiente.FechaLiberacion,
                                CarpetaSelderix = item.ReferenciaSelderixImpoDefinitiva,
                                Fecha = caratulaRensatixCorrespondiente.FECHA_OFICIALIZACION
                            };

                            //Buscar subitems correspondientes a este item
                            Logs.logger.Debug("Buscando subitems correspondientes al item " + itemRensatixCorrespondienteAlItem.NRO_ITEM + " despacho " + caratulaRensatixCorrespondiente.DESPACHO);
                            // subitemsDelItem is a lazy query, so Count() and the later First()
                            // each scan subitemsRensatix again. Exactly one subitem selects the
                            // share path, and zero or several select the subitem path.
                            var subitemsDelItem = subitemsRensatix.Where(s => s.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatixCorrespondiente.DESPACHO && s.IDN_ITEM == itemRensatixCorrespondienteAlItem.NRO_ITEM);

                            //Si el item tiene 1 solo subitem, se interpreta que el item esta "partido" por porcentaje.
                            if (subitemsDelItem.Count() == 1)
                            {
                                Logs.logger.Debug("Solo 1 subitem");

                                // Quantities and taxes are rounded to 2 decimals, but FOB and
                                // freight stay unrounded on this path. The multi-subitem path
                                // rounds the FOB values.
                                filaItem.CantidadDeclarada = Math.Round(itemRensatixCorrespondienteAlItem.CANTIDAD_DECLARADA * cantidadPorcentaje, 2);
                                // On this path the unit description comes from the item, while on
                                // the other path it comes from the subitem.
                                filaItem.UnidadDeclarada = itemRensatixCorrespondienteAlItem.DescUnidadDeclarada;
                                // Example: MONTO_FOB_DIV 1234.567 at a share of 0.5 stores
                                // 617.2835 at full precision.
                                filaItem.MontoFobDiv = itemRensatixCorrespondienteAlItem.MONTO_FOB_DIV * cantidadPorcentaje;
                                filaItem.MontoFobDol = itemRensatixCorrespondienteAlItem.MONTO_FOB_DOL * cantidadPorcentaje;
                                filaItem.MontoFlete = itemRensatixCorrespondienteAlItem.MONTO_FLETE * cantidadPorcentaje;
                                
                                // For each concept only the first matching liquidation row is
                                // taken, unlike the per-declaration totals, which Sum all matches.
                                // A missing concept leaves both the amount and the coefficient at
                                // 0.
                                var derImpo = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "010");
                                if (derImpo != null)
                                {
                                    Logs.logger.Debug("Calculando liq der impo");
                                    // Math.Round on decimal rounds midpoints to even by default. A
                                    // duty of 333.33 at a share of 0.5 gives 166.665, which is
                                    // stored as 166.66.
                                    filaItem.DerImportacion = Math.Round(derImpo.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                    // The coefficient is copied as stored and is not scaled by the
                                    // share.
                                    filaItem.PorcDerImportacion = derImpo.COEFICIENTE;
                                }
                                else
                                {
                                    filaItem.DerImportacion = 0.0M;
                                    filaItem.PorcDerImportacion = 0.0M;
                                }

                                // Here any one of the three codes is accepted, and only the first
                                // found is used. The per-declaration total above sums all three.
                                var tasaEstadistica = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "011" || l.CODIGO_CONCEPTO == "061" || l.CODIGO_CONCEPTO == "062");
                                if (tasaEstadistica != null)
                                {
                                    Logs.logger.Debug("Calculando liq tasa estadistica");
                                    filaItem.TasaEstadistica = Math.Round(tasaEstadistica.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                    // The coefficient comes from whichever of the three codes was
                                    // found first in list order.
                                    filaItem.PorcTasaEstadistica = tasaEstadistica.COEFICIENTE;
                                }
                                else
                                {
                                    filaItem.TasaEstadistica = 0.0M;
                                    filaItem.PorcTasaEstadistica = 0.0M;
                                }

                                // From here on only amounts are stored, because these concepts
                                // have no coefficient field on the item row.
                                var iva = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "415");
                                if (iva != null)
                                {
                                    Logs.logger.Debug("Calculando liq iva");
                                    filaItem.Iva = Math.Round(iva.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.Iva = 0.0M;
                                }

                                var ivaAdic = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "422");
                                if (ivaAdic != null)
                                {
                                    Logs.logger.Debug("Calculando liq iva adic");
                                    filaItem.IvaAdicional = Math.Round(ivaAdic.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.IvaAdicional = 0.0M;
                                }

                                var impGanancias = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "424");
                                if (impGanancias != null)
                                {
                                    Logs.logger.Debug("Calculando ganancias");
                                    filaItem.ImpGanancias = Math.Round(impGanancias.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.ImpGanancias = 0.0M;
                                }

                                var combustibles = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "421");
                                if (combustibles != null)
                                {
                                    Logs.logger.Debug("Calculando imp. comb. liq");
                                    filaItem.CombustLiquidos = Math.Round(combustibles.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.CombustLiquidos = 0.0M;
                                }

                                var combustibleLiquidosL246992 = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "428");
                                if (combustibleLiquidosL246992 != null)
                                {
                                    Logs.logger.Debug("Calculando imp. comb. liq L246992");
                                    filaItem.CombustLiquidosL246992 = Math.Round(combustibleLiquidosL246992.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.CombustLiquidosL246992 = 0.0M;
                                }

                                var impDioxidoCarbono = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "475");
                                if (impDioxidoCarbono != null)
                                {
                                    Logs.logger.Debug("Calculando imp. dioxido carbono");
                                    filaItem.ImpDioxidoCarbono = Math.Round(impDioxidoCarbono.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.ImpDioxidoCarbono = 0.0M;
                                }

                                // Same priority as at folder level: a "900" row wins, but only its
                                // first occurrence is scaled here.
                                var ingBrutosZaltano = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "900");
                                if (ingBrutosZaltano != null)
                                {
                                    Logs.logger.Debug("Calculando ingresos brutos");
                                    filaItem.IngresosBrutos = Math.Round(ingBrutosZaltano.MONTO_CONCEPTO * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    Logs.logger.Debug("Calculando ingresos brutos (por suma)");
                                    // The fallback sums the listed concepts first and then applies
                                    // the share, rounding once. Example: 100 + 50 at a share of
                                    // 0.5 gives 75.00.
                                    filaItem.IngresosBrutos = Math.Round(itemsLiquidaDelItem.Where(l => conceptosIngresosBrutos.Contains(l.CODIGO_CONCEPTO)).Sum(l => l.MONTO_CONCEPTO) * cantidadPorcentaje, 2);
                                }
                            }
                            else
                            {
                                //Si el item tiene mas de 1 subitem, se interpreta que se "reclasifico" en distintos subitems, y hay que obtener 
                                //datos de acuerdo al subitem especificado. También se interpreta que "cantidadPorcentaje" es 1.

                                Logs.logger.Debug("Buscando subitem rensatix " + nroItem + "-" + nroSubitem);
                                // First throws InvalidOperationException when no subitem carries
                                // nroSubitem, which includes the zero-subitem case, and the outer
                                // catch rethrows it.
                                var subitemRensatix = subitemsDelItem.First(s => s.NRO_SUBITEM == nroSubitem);
                                // Ratio of this subitem's FOB to the whole item's FOB, used to
                                // share item-level duties across subitems. Example: subitem FOB
                                // 250 of item FOB 1000 gives 0.25, so a 400 duty becomes 100. A
                                // zero item FOB throws DivideByZeroException, which the outer
                                // catch rethrows.
                                var valorCalculoIvaEImpInternos = subitemRensatix.MONTO_FOB / itemRensatixCorrespondienteAlItem.MONTO_FOB_DIV;

                                // The quantity is the subitem's own CANTIDAD_DECLARADA scaled by
                                // the share, not the item's.
                                filaItem.CantidadDeclarada = Math.Round(subitemRensatix.CANTIDAD_DECLARADA * cantidadPorcentaje, 2);
                                filaItem.UnidadDeclarada = subitemRensatix.DescUnidadDeclarada;
                                // Unlike the share path, both FOB figures are rounded to 2
                                // decimals here.
                                filaItem.MontoFobDiv = Math.Round(subitemRensatix.MONTO_FOB * cantidadPorcentaje, 2);
                                filaItem.MontoFobDol = Math.Round(subitemRensatix.MONTO_FOB_DOL * cantidadPorcentaje, 2);
                                // Freight is shared by both factors and is left unrounded.
                                // Example: freight 80 × 1 × 0.25 gives 20.
                                filaItem.MontoFlete = itemRensatixCorrespondienteAlItem.MONTO_FLETE * cantidadPorcentaje * valorCalculoIvaEImpInternos;

                                var derImpo = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "010");
                                if (derImpo != null)
                                {
                                    Logs.logger.Debug("Calculando liq der impo");
                                    // Example: duty 400 × FOB share 0.25 × cantidadPorcentaje 1
                                    // rounds to 100.00.
                                    filaItem.DerImportacion = Math.Round(derImpo.MONTO_CONCEPTO * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                    // As on the share path, the coefficient is not scaled by
                                    // either factor.
                                    filaItem.PorcDerImportacion = derImpo.COEFICIENTE;
                                }
                                else
                                {
                                    filaItem.DerImportacion = 0.0M;
                                    filaItem.PorcDerImportacion = 0.0M;
                                }

                                var tasaEstadistica = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "011" || l.CODIGO_CONCEPTO == "061" || l.CODIGO_CONCEPTO == "062");
                                if (tasaEstadistica != null)
                                {
                                    Logs.logger.Debug("Calculando liq tasa estadistica");
                                    filaItem.TasaEstadistica = Math.Round(tasaEstadistica.MONTO_CONCEPTO * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                    filaItem.PorcTasaEstadistica = tasaEstadistica.COEFICIENTE;
                                }
                                else
                                {
                                    filaItem.TasaEstadistica = 0.0M;
                                    filaItem.PorcTasaEstadistica = 0.0M;
                                }

                                var iva = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "415");
                                if (iva != null)
                                {
                                    Logs.logger.Debug("Calculando liq iva");
                                    // Example: IVA 840 × FOB share 0.25 × 1 gives 210.00.
                                    filaItem.Iva = Math.Round(iva.MONTO_CONCEPTO * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.Iva = 0.0M;
                                }

                                var ivaAdic = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "422");
                                if (ivaAdic != null)
                                {
                                    Logs.logger.Debug("Calculando liq iva adic");
                                    filaItem.IvaAdicional = Math.Round(ivaAdic.MONTO_CONCEPTO * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.IvaAdicional = 0.0M;
                                }

                                var impGanancias = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "424");
                                if (impGanancias != null)
                                {
                                    Logs.logger.Debug("Calculando ganancias");
                                    filaItem.ImpGanancias = Math.Round(impGanancias.MONTO_CONCEPTO * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.ImpGanancias = 0.0M;
                                }

                                var ingBrutosZaltano = itemsLiquidaDelItem.FirstOrDefault(l => l.CODIGO_CONCEPTO == "900");
                                if (ingBrutosZaltano != null)
                                {
                                    Logs.logger.Debug("Calculando ingresos brutos");
                                    filaItem.IngresosBrutos = Math.Round(ingBrutosZaltano.MONTO_CONCEPTO * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    Logs.logger.Debug("Calculando ingresos brutos (por suma)");
                                    // Example: listed concepts of 60 and 40 make 100, which × FOB
                                    // share 0.25 × 1 gives 25.00, rounded once after both factors.
                                    filaItem.IngresosBrutos = Math.Round(itemsLiquidaDelItem.Where(l => conceptosIngresosBrutos.Contains(l.CODIGO_CONCEPTO)).Sum(l => l.MONTO_CONCEPTO) * valorCalculoIvaEImpInternos * cantidadPorcentaje, 2);
                                }
                            }
                            Logs.logger.Debug("Agregando fila item a lista");
                            // Item rows are added in each header's article order, after that
                            // header's folder rows.
                            datosItem.Add(filaItem);
                        }
                    }
                    catch (Exception)
                    {
                        // Only the thread id is logged here, at Debug level. The exception itself
                        // propagates unchanged.
                        Logs.logger.Debug("Error fatal en thread " + Thread.CurrentThread.ManagedThreadId);
                        throw;
                    }
                }
                // The out parameters are only assigned once every file has succeeded. An exception
                // leaves the caller with nothing.
                reportePorCarpeta = datosCarpeta;
                reportePorItem = datosItem;
            }
        }

        /// <summary>
        /// When concept "900" is absent, IngBrutos is the sum of these codes. The list is public
        /// and shared, so changing it changes every report built here.
        /// </summary>
        public static readonly List<string> conceptosIngresosBrutos = new List<string>() { "429", "450", "451", "452", "453", "454", "455", "456", "457", "458", "459", "460", "461", "462", "463", "464", "465", "466", "467", "468", "469", "470", "471", "472" };

        /// <summary>
        /// Codes whose MONTO values add up to ReintegroFijo on export items.
        /// </summary>
        private static readonly List<string> conceptosReintegros = new List<string>() { "601", "606", "611", "616" };

        /// <summary>
        /// Builds per-item export rows. Each article of a Selderix export header is matched through
        /// the resolver to an item of the declaration with the same identifier.
        /// </summary>
        public static List<Entidades.Excel.FilaReporteExpoItem> GenerarReporteExpoPorItem(DateTime desde, DateTime hasta)
        {
            // Same clamp as the daily export, so a range lying wholly before fechaInicioExpo
            // becomes that single day.
            if (desde < fechaInicioExpo)
                desde = fechaInicioExpo;
            if (hasta < fechaInicioExpo)
                hasta = fechaInicioExpo;
            
            var datosItem = new List<Entidades.Excel.FilaReporteExpoItem>();

            List<Entidades.CaratulaCaratulaRET> caratulasRensatix;
            List<Entidades.ItemsArticulosRET> itemsRensatix;
            List<Entidades.ItemsSubitemsRET> itemsSubRensatix;
            List<Entidades.CaratulaLiquidacionItemRET> liquidacionesCaratulaRensatix;
            List<Entidades.CaratulaInfComplementariaRET> caratulasInfCompleRensatix;
            List<Entidades.ItemsInfComplementariaRET> itemInfCompleRensatix;
            List<Entidades.ItemsBeneficiosReintegrosRET> itemBeneficioReintegro;
            List<Entidades.ItemsLiquidacionItemRET> itemsLiquidaRensatix;
            List<Entidades.CaratulaBultosRET> bultosCaratulaRensatix;

            // The export loader returns no SIMI list, so each header matches its declaration
            // directly through IDENTIFICADOR_PROPIO below.
            ProcesoRETDA.OficializacionesPorFechaParaReporteExpo(desde, hasta, out caratulasRensatix,
                out itemsRensatix, out itemsSubRensatix,
                out liquidacionesCaratulaRensatix, out caratulasInfCompleRensatix, out itemInfCompleRensatix, out itemBeneficioReintegro, out itemsLiquidaRensatix, out bultosCaratulaRensatix);

            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                // Headers are limited to Exportacion for the clamped range.
                var caratulasSelderix = selderixDA.SeleccionarCaratulasSelderixConOficializacionEnFecha(desde, hasta, TipoOperacion.Exportacion);

                foreach (var caratulaSelderix in caratulasSelderix)
                {
                    // Any exception for one header ends the loop and reaches the caller unchanged.
                    // The rows gathered so far are not returned.
                    try
                    {
                        Logs.logger.Debug("Procesando interno " + caratulaSelderix.Interno);

                        Logs.logger.Debug("Buscando fecha liberacion, canal y fecha canal para interno " + caratulaSelderix.Interno);
                        string canal; DateTime fechaOficializacion; DateTime? fechaLiberacionOriginal, fechaCanal;

                        if (caratulasRensatix != null)
                        {
                            Logs.logger.Debug("Caratulas maría no es null. Count: " + caratulasRensatix.Count);
                        }
                        if (caratulaSelderix != null)
                        {
                            Logs.logger.Debug("Caratula selderix no es null. Interno: " + caratulaSelderix.Interno);
                        }
                        // The channel and dates come from a separate lookup per internal file, not
                        // from the period lists loaded above.
                        ProcesoRETDA.BuscarDatosParaXmlInfoExpo(caratulaSelderix.Interno, out fechaOficializacion, out fechaLiberacionOriginal, out canal, out fechaCanal);

                        // The export declaration is matched by its own identifier against the
                        // internal file, ignoring case. First() throws when none is found, and
                        // that stops the report.
                        var caratulaRensatixCorrespondiente = caratulasRensatix.First(c => (c.IDENTIFICADOR_PROPIO ?? "").ToUpperInvariant() == caratulaSelderix.Interno.ToUpperInvariant());

                        Logs.logger.Debug("Despacho " + caratulaRensatixCorrespondiente.DESPACHO + " encontrado");
                        //Datos rensatix
                        var itemsArticulosRensatix = itemsRensatix.Where(i => i.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatixCorrespondiente.DESPACHO).ToList();
                        var itemsLiquidacionRensatix = itemsLiquidaRensatix.Where(i => i.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatixCorrespondiente.DESPACHO).ToList();
                        var itemsReintegrosRensatix = itemBeneficioReintegro.Where(i => i.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatixCorrespondiente.DESPACHO).ToList();
                        var subitemsRensatix = itemsSubRensatix.Where(s => s.IDN_DESPACHO.ToUpperInvariant() == caratulaRensatixCorrespondiente.DESPACHO).ToList();

                        // A new resolver is built per header, from that header alone.
                        var resolvedorNroItem = new ResolvedorNroItemRensatix(caratulaSelderix);
                        // Each resolved article adds exactly one row unless a lookup throws, even
                        // when its amounts cannot be filled.
                        foreach (var item in caratulaSelderix.Articulos)
                        {
                            string nroItem; string nroSubitem; decimal cantidadPorcentaje;
                            Logs.logger.Debug("Buscando articulo linea " + item.LineaNro);
                            try
                            {
                                resolvedorNroItem.BuscarNroItemYSubitemRensatix(item.LineaNro.ToString(), out cantidadPorcentaje, out nroItem, out nroSubitem);
                            }
                            catch (Exception ex)
                            {
                                Logs.logger.Error("No se encontro nro. item y nro. subitem de articulo con nro. linea " + item.LineaNro, ex);
                                // Only resolver failures are skipped here. The later lookups throw
                                // instead.
                                continue;
                            }

                            Logs.logger.Debug("Buscando item nro. " + nroItem);
                            // Both sides are compared as integers, so "0012" and "12" match. A
                            // non-numeric NRO_ITEM makes int.Parse throw, and that aborts the
                            // whole report.
                            var itemDelArticulo = itemsArticulosRensatix.First(i => int.Parse(i.NRO_ITEM) == int.Parse(nroItem));
                            // IDN_ITEM is compared as a raw string against the resolved nroItem,
                            // unlike the numeric match above. Rows match only when both use the
                            // same padding.
                            var liquidacionDelItem = itemsLiquidacionRensatix.Where(l => l.IDN_ITEM == nroItem).ToList();
                            var reintegrosDelItem = itemsReintegrosRensatix.Where(l => l.IDN_ITEM == nroItem).ToList();
                            // Subitems use the same raw comparison. Example: nroItem "0012"
                            // against IDN_ITEM "12" leaves subitemsDelItem empty, so the row takes
                            // the subitem branch, FirstOrDefault returns null and only the error
                            // is logged.
                            var subitemsDelItem = subitemsRensatix.Where(s => s.IDN_ITEM == nroItem);
                            
                            // Carpeta here is the header's Interno without the "D01" suffix that
                            // import rows get. Channel and release dates come from
                            // BuscarDatosParaXmlInfoExpo.
                            var filaItem = new Entidades.Excel.FilaReporteExpoItem()
                            {
                                Consignatario = item.ConsignatarioFactura,
                                PaisDestino = caratulaRensatixCorrespondiente.DescPaisDestino,
                                NroFactura = item.NroFactura,
                                FechaFactura = item.FechaFactura,

                                CodArticulo = item.ArticuloNro,
                                Oficializacion = caratulaRensatixCorrespondiente.DESPACHO,
                                FechaOficializacion = caratulaRensatixCorrespondiente.FECHA_OFICIALIZACION,
                                Aduana = caratulaRensatixCorrespondiente.DescCodAduana,
                                PaisOrigen = itemDelArticulo.DescPaisOrigen,
                                PosicionArancelaria = itemDelArticulo.POSICION_ARANCELARIA,
                                Canal = canal,
                                FechaCanal = fechaCanal,
                                FechaLiberacion = fechaLiberacionOriginal,
                                Carpeta = caratulaSelderix.Interno,
                                CarpetaSelderix = caratulaSelderix.ReferenciaSelderix,
                                Fecha = caratulaRensatixCorrespondiente.FECHA_OFICIALIZACION
                            };

                            // Only exactly one subitem takes the whole-item path. Zero or several
                            // subitems go to the subitem lookup, where a missing match only logs
                            // an error.
                            if (subitemsDelItem.Count() == 1)
                            {
                                // Example: CANTIDAD_DECLARADA 120 at a share of 0.25 gives 30.00.
                                filaItem.CantidadDeclarada = Math.Round(itemDelArticulo.CANTIDAD_DECLARADA * cantidadPorcentaje, 2);
                                // The unit price is rounded but not scaled by the share. Example:
                                // 12.345 becomes 12.34 under round-half-to-even.
                                filaItem.PrecioUnitario = Math.Round(itemDelArticulo.PRECIO_UNITARIO, 2);
                                filaItem.UnidadDeclarada = itemDelArticulo.DescUnidadDeclarada;
                                filaItem.MontoFobDiv = Math.Round(itemDelArticulo.MONTO_FOB_DIV * cantidadPorcentaje, 2);

                                // All refund rows in the list are summed before the share is
                                // applied. The percentage shown is the highest coefficient among
                                // them, not a weighted one.
                                var totalReintegroFijReintegros = reintegrosDelItem.Where(l => conceptosReintegros.Contains(l.CODIGO_CONCEPTO));
                                // Any(), and then Sum and Max, each run the filter again over
                                // reintegrosDelItem.
                                if (totalReintegroFijReintegros.Any())
                                {
                                    // Example: refunds 30 + 20 at a share of 0.5 give 25.00.
                                    var totalReintegroFijo = totalReintegroFijReintegros.Sum(l => l.MONTO);
                                    filaItem.ReintegroFijo = Math.Round(totalReintegroFijo * cantidadPorcentaje, 2);
                                    filaItem.PorcReintegroFijo = totalReintegroFijReintegros.Max(l => l.COEFICIENTE_APLICADO);
                                }
                                else
                                {
                                    filaItem.ReintegroFijo = 0.0M;
                                    filaItem.PorcReintegroFijo = 0.0M;
                                }

                                // The two concept codes are added into DerExpoAdic. With neither
                                // present it is 0.
                                var totalLiquidacionDerExpoAdic = liquidacionDelItem.Where(l => l.CODIGO_CONCEPTO == "038" || l.CODIGO_CONCEPTO == "039");
                                if (totalLiquidacionDerExpoAdic.Any())
                                {
                                    var totalDerExpoAdic = totalLiquidacionDerExpoAdic.Sum(l => l.MONTO_CONCEPTO);
                                    // Example: 40 under "038" and 10 under "039" at a share of 0.5
                                    // give 25.00.
                                    filaItem.DerExpoAdic = Math.Round(totalDerExpoAdic * cantidadPorcentaje, 2);
                                }
                                else
                                {
                                    filaItem.DerExpoAdic = 0.0M;
                                }
                            }
                            else
                            {   //Buscar en caso de partidas de subitem
                                Logs.logger.Debug("Buscando subitem " + nroItem + "-" + nroSubitem);
                                // Unlike the import report, a missing subitem returns null here
                                // instead of throwing.
                                var subitemRensatix = subitemsDelItem.FirstOrDefault(s => s.NRO_SUBITEM == nroSubitem);

                                if (subitemRensatix != null)
                                {
                                    // Same FOB share as in the import report: subitem FOB over
                                    // item FOB. Example: 300 of 1200 gives 0.25. A zero item FOB
                                    // throws DivideByZeroException and aborts the whole export
                                    // report.
                                    var valorCalculoIvaEImpInternos = subitemRensatix.MONTO_FOB / itemDelArticulo.MONTO_FOB_DIV;

                                    filaItem.CantidadDeclarada = Math.Round(subitemRensatix.CANTIDAD_DECLARADA * cantidadPorcentaje, 2);
                                    // The unit price comes from the subitem, rounded but not
                                    // scaled.
                                    filaItem.PrecioUnitario = Math.Round(subitemRensatix.PRECIO_UNITARIO, 2);
                                    // The unit description stays the item's here, whereas the
                                    // import report's subitem path takes the subitem's.
                                    filaItem.UnidadDeclarada = itemDelArticulo.DescUnidadDeclarada;
                                    filaItem.MontoFobDiv = Math.Round(subitemRensatix.MONTO_FOB * cantidadPorcentaje, 2);

                                    var totalReintegroFijReintegros = reintegrosDelItem.Where(l => conceptosReintegros.Contains(l.CODIGO_CONCEPTO));
                                    if (totalReintegroFijReintegros.Any())
                                    {
                                        var totalReintegroFijo = totalReintegroFijReintegros.Sum(l => l.MONTO);
                                        // Example: refunds of 50 at share 1 and FOB share 0.25
                                        // give 12.50. The coefficient shown is still the highest
                                        // one, unscaled.
                                        filaItem.ReintegroFijo = Math.Round(totalReintegroFijo * cantidadPorcentaje * valorCalculoIvaEImpInternos, 2);
                                        filaItem.PorcReintegroFijo = totalReintegroFijReintegros.Max(l => l.COEFICIENTE_APLICADO);
                                    }
                                    else
                                    {
                                        filaItem.ReintegroFijo = 0.0M;
                                        filaItem.PorcReintegroFijo = 0.0M;
                                    }
                                    Logs.logger.Debug("Pasó reintegros");
                                    var totalLiquidacionDerExpoAdic = liquidacionDelItem.Where(l => l.CODIGO_CONCEPTO == "038" || l.CODIGO_CONCEPTO == "039");
                                    if (totalLiquidacionDerExpoAdic.Any())
                                    {
                                        var totalDerExpoAdic = totalLiquidacionDerExpoAdic.Sum(l => l.MONTO_CONCEPTO);
                                        // Same two factors as the refunds. Example: 80 × 1 × 0.25
                                        // gives 20.00.
                                        filaItem.DerExpoAdic = Math.Round(totalDerExpoAdic * cantidadPorcentaje * valorCalculoIvaEImpInternos, 2);
                                    }
                                    else
                                    {
                                        filaItem.DerExpoAdic = 0.0M;
                                    }
                                }
                                else
                                {
                                    // On a missing subitem the row is still added below, with only
                                    // the header fields filled and every amount left at its
                                    // default.
                                    Logs.logger.Error("AlpNro. Subitem: " + nroSubitem + ". Despacho: " + caratulaRensatixCorrespondiente.DESPACHO + " . Interno: " + caratulaSelderix.Interno);
                                }
                            }

                            datosItem.Add(filaItem);
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
              
                // Rows keep header order and then article order. No sorting is applied here,
                // unlike the daily export.
                return datosItem;
            }
        }

        /// <summary>
        /// Fills in the delivery and release dates for each row, with one query for each. A row
        /// whose folder has no header makes caratula null and throws.
        /// </summary>
        public static List<Entidades.Excel.FilaReporteEntregado> GenerarReporteEntregado(string nroInterno, DateTime desde, DateTime hasta)
        {
            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                // nroInterno and the dates go to the query unchanged, with no start-date clamp in
                // this method.
                var reporteEntregados = selderixDA.SeleccionarReporteEntregado(nroInterno, desde, hasta);
                foreach (var item in reporteEntregados)
                {
                    // One header query per row, and its delivery date overwrites the value on the
                    // row from the first query.
                    var caratula = selderixDA.SeleccionarCaratula(item.Carpeta);
                    item.FechaEntregado = caratula.FechaEntregaImpo;
                    // A second lookup per row, against the declaration data, fills the release
                    // date.
                    item.FechaLiberacion = ProcesoRETDA.BuscarFechaLiberacion(item.Carpeta);
                }
                // The rows are updated in place and returned as the same list.
                return reporteEntregados;
            }
        }

        /// <summary>
        /// Writes one Entregadas sheet from GenerarReporteEntregado for the given internal file and
        /// dates, then saves the workbook to pathExcel. Its eleven columns match the Entregadas
        /// sheet of the combined workbook.
        /// </summary>
        public static void GenerarExcelReporteEntregado(string nroInterno, DateTime desde, DateTime hasta, string pathExcel)
        {
            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                Logs.logger.Info("Iniciando reporte Entregado");
                var excel = new LibroReporteExcel();

                var reporte = GenerarReporteEntregado(nroInterno, desde, hasta);
                var hojaEntregado = excel.AgregarReporte(reporte, "Entregadas", "Entregadas");
                hojaEntregado.AgregarColumna("Numero Si", "NumeroSi");
                hojaEntregado.AgregarColumna("Carpeta");
                hojaEntregado.AgregarColumna("Proveedor");
                hojaEntregado.AgregarColumna("Fecha Arribo", "FechaArribo");
                hojaEntregado.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaEntregado.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaEntregado.AgregarColumna("Fecha Entregado", "FechaEntregado");
                hojaEntregado.AgregarColumna("Dias");
                hojaEntregado.AgregarColumna("Motivo");
                hojaEntregado.AgregarColumna("Comentario");
                hojaEntregado.AgregarColumna("Via");

                // The file is written only after every column is added. An exception while
                // building the rows means no workbook is written.
                excel.GenerarExcel(pathExcel);
            }
        }

        /// <summary>
        /// Builds one workbook with every period report. The import-by-folder sheet is written from
        /// the list passed in rather than being queried here.
        /// </summary>
        public static void GenerarExcelReporteSelderix(DateTime desde, DateTime hasta, string pathExcel, List<Entidades.Excel.FilaReporteImpo> listaReporteEstadoActual)
        {
            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                var excel = new LibroReporteExcel();

                #region Reporte Expo Diario
                Logs.logger.Info("Iniciando reporte Diario Expo");
                // Every sheet here reads stored rows through selderixDA with desde and hasta as
                // given, with no start-date clamp. Of the builders above, only
                // GenerarReporteEntregado is called.
                var reporteDiario = selderixDA.SeleccionarReporteDiarioExpo(desde, hasta);
                var hojaDiarioExpo = excel.AgregarReporte(reporteDiario, "DiarioExpo", "Diario Exportacion");
                hojaDiarioExpo.AgregarColumna("Nro. Factura", "NroFactura");
                hojaDiarioExpo.AgregarColumna("Nro. Exportacion Selderix", "NroDocumento");
                hojaDiarioExpo.AgregarColumna("Fecha Factura", "FechaFactura");
                hojaDiarioExpo.AgregarColumna("Consignatario");
                hojaDiarioExpo.AgregarColumna("Pais Destino", "PaisDestino");
                hojaDiarioExpo.AgregarColumna("Medio Transporte", "MedioTransporte");
                hojaDiarioExpo.AgregarColumna("Transportista");
                hojaDiarioExpo.AgregarColumna("ATA", "AgenteTransporte");
                hojaDiarioExpo.AgregarColumna("Certificado Origen", "CertificadoOrigen");
                hojaDiarioExpo.AgregarColumna("Intervencion");
                hojaDiarioExpo.AgregarColumna("Certificacion Gastos", "CertificacionGastos");
                hojaDiarioExpo.AgregarColumna("Courier");
                hojaDiarioExpo.AgregarColumna("Dep. Fiscal", "DepositoFiscal");
                hojaDiarioExpo.AgregarColumna("Aduana Salida", "AduanaSalida");
                hojaDiarioExpo.AgregarColumna("Nro. Oficializacion", "NroOficializacion");
                hojaDiarioExpo.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaDiarioExpo.AgregarColumna("Lead Time Ofi A Factura", "LeadTimeOficializacionAFactura");
                hojaDiarioExpo.AgregarColumna("Bultos");
                hojaDiarioExpo.AgregarColumna("Peso Bruto", "PesoBruto");
                hojaDiarioExpo.AgregarColumna("Volumen");
                hojaDiarioExpo.AgregarColumna("Cant. Unidades", "CantidadUnidades");
                hojaDiarioExpo.AgregarColumna("Valor Factura", "ValorFactura");
                hojaDiarioExpo.AgregarColumna("Divisa Factura", "DivisaFactura");
                hojaDiarioExpo.AgregarColumna("Condicion Venta", "CondicionVenta");
                hojaDiarioExpo.AgregarColumna("Base Imponible", "BaseImponible");
                hojaDiarioExpo.AgregarColumna("Valor Liquidacion", "ValorLiquidacion");
                hojaDiarioExpo.AgregarColumna("Diferencia FC PE", "DiferenciaFCPE");
                hojaDiarioExpo.AgregarColumna("Tipo Cambio", "TipoCambio");
                hojaDiarioExpo.AgregarColumna("Canal");
                hojaDiarioExpo.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaDiarioExpo.AgregarColumna("Lead Time Lib A Ofi", "LeadTimeLiberacionAOficializacion");
                hojaDiarioExpo.AgregarColumna("Fecha Cumplido", "FechaCumplido");
                hojaDiarioExpo.AgregarColumna("Gastos JBA", "GastosDORNENIA");
                hojaDiarioExpo.AgregarColumna("Estado Reintegro", "EstadoReintegro");
                hojaDiarioExpo.AgregarColumna("Reintegros");
                hojaDiarioExpo.AgregarColumna("Accion Requerida", "AccionRequerida");
                hojaDiarioExpo.AgregarColumna("Fecha Devolucion", "FechaDevolucion");
                hojaDiarioExpo.AgregarColumna("Fecha Reintegro Pago", "FechaReintegroPago");
                hojaDiarioExpo.AgregarColumna("Monto Pago", "MontoPago");
                hojaDiarioExpo.AgregarColumna("Multas");
                hojaDiarioExpo.AgregarColumna("Nro. SIGEA", "NroSIGEA");
                hojaDiarioExpo.AgregarColumna("Monto Multa", "MontoMulta");
                hojaDiarioExpo.AgregarColumna("Pago Multa", "FechaPagoMulta");
                hojaDiarioExpo.AgregarColumna("Fecha Pago Multa", "FechaPagoMulta");
                hojaDiarioExpo.AgregarColumna("Carpeta");
                hojaDiarioExpo.AgregarColumna("Doc. Transporte", "DocumentoTransporte");
                hojaDiarioExpo.AgregarColumna("Motivo Denuncia", "MotivoDenuncia");
                hojaDiarioExpo.AgregarColumna("Der. Expo Adic.", "DerExpoAdic");
                // Only hojaDiarioExpo gets formatters in this workbook. Bool values become "Si" or
                // "No", and TimeSpan values go through FormateadorTimeSpan.
                hojaDiarioExpo.AgregarFormateador(new FormateadorBoolean("Si", "No"));
                hojaDiarioExpo.AgregarFormateador(new FormateadorTimeSpan());
                #endregion

                #region Reporte Expo por Item
                Logs.logger.Info("Iniciando reporte Expo por Item");
                var reportePorCarpeta = selderixDA.SeleccionarReporteExpoItem(desde, hasta);
                var hojaPorCarpeta = excel.AgregarReporte(reportePorCarpeta, "ExpoPorItem", "Expo Por Item");
                hojaPorCarpeta.AgregarColumna("Consignatario");
                hojaPorCarpeta.AgregarColumna("Pais Destino", "PaisDestino");
                hojaPorCarpeta.AgregarColumna("Nro. Factura", "NroFactura");
                hojaPorCarpeta.AgregarColumna("Fecha Factura", "FechaFactura");
                hojaPorCarpeta.AgregarColumna("Nro. Articulo", "CodArticulo");
                hojaPorCarpeta.AgregarColumna("Oficializacion");
                hojaPorCarpeta.AgregarColumna("Fecha Ofic.", "FechaOficializacion");
                hojaPorCarpeta.AgregarColumna("Aduana");
                hojaPorCarpeta.AgregarColumna("Codigo PE", "Oficializacion");
                hojaPorCarpeta.AgregarColumna("Pais Origen", "PaisOrigen");
                hojaPorCarpeta.AgregarColumna("Posicion Arancelaria", "PosicionArancelaria");
                hojaPorCarpeta.AgregarColumna("Cantidad Declarada", "CantidadDeclarada");
                hojaPorCarpeta.AgregarColumna("Precio Unitario", "PrecioUnitario");
                hojaPorCarpeta.AgregarColumna("Unidad Declarada", "UnidadDeclarada");
                hojaPorCarpeta.AgregarColumna("Monto Fob Div", "MontoFobDiv");
                hojaPorCarpeta.AgregarColumna("Reintegro Fijo", "ReintegroFijo");
                hojaPorCarpeta.AgregarColumna("% Reintegro Fijo", "PorcReintegroFijo");
                hojaPorCarpeta.AgregarColumna("Canal");
                hojaPorCarpeta.AgregarColumna("Fecha Canal", "FechaCanal");
                hojaPorCarpeta.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaPorCarpeta.AgregarColumna("File DRAVARIO", "Carpeta");
                hojaPorCarpeta.AgregarColumna("Carpeta Selderix", "CarpetaSelderix");
                hojaPorCarpeta.AgregarColumna("Der. Expo Adic.", "DerExpoAdic");
                #endregion

                #region Reporte Impo por Item
                Logs.logger.Info("Iniciando reporte Impo por Item");
                var reporteImpoItem = selderixDA.SeleccionarReporteImpoItem(desde, hasta);
                var hojaImpoItem = excel.AgregarReporte(reporteImpoItem, "ImpoPorItem", "Impo Por Item");
                hojaImpoItem.AgregarColumna("File DRAVARIO", "Carpeta");
                hojaImpoItem.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaImpoItem.AgregarColumna("Despacho");
                hojaImpoItem.AgregarColumna("Aduana");
                hojaImpoItem.AgregarColumna("SIMI");
                hojaImpoItem.AgregarColumna("Proveedor");
                hojaImpoItem.AgregarColumna("Pais Procedencia", "PaisProcedencia");
                hojaImpoItem.AgregarColumna("Cod. Articulo", "CodArticulo");
                hojaImpoItem.AgregarColumna("Pais Origen", "PaisOrigen");
                hojaImpoItem.AgregarColumna("Posicion Arancelaria", "PosicionArancelaria");
                hojaImpoItem.AgregarColumna("Cantidad Declarada", "CantidadDeclarada");
                hojaImpoItem.AgregarColumna("Unidad Declarada", "UnidadDeclarada");
                hojaImpoItem.AgregarColumna("Monto FOB Div.", "MontoFobDiv");
                hojaImpoItem.AgregarColumna("Monto FOB Dol.", "MontoFobDol");
                hojaImpoItem.AgregarColumna("Monto Flete", "MontoFlete");

                hojaImpoItem.AgregarColumna("Der. Impo", "DerImportacion");
                hojaImpoItem.AgregarColumna("% Der. Impo", "PorcDerImportacion");
                hojaImpoItem.AgregarColumna("Tasa Estadistica", "TasaEstadistica");
                hojaImpoItem.AgregarColumna("% Tasa Estadistica", "PorcTasaEstadistica");
                hojaImpoItem.AgregarColumna("Iva");
                hojaImpoItem.AgregarColumna("Iva Adicional", "IvaAdicional");
                hojaImpoItem.AgregarColumna("Imp. Ganancias", "ImpGanancias");
                hojaImpoItem.AgregarColumna("Ing. Brutos", "IngresosBrutos");
                hojaImpoItem.AgregarColumna("Combust. Liquidos", "CombustLiquidos");
                hojaImpoItem.AgregarColumna("Combust. Liquidos L246992", "CombustLiquidosL246992");
                hojaImpoItem.AgregarColumna("Imp. Dioxido Carbono", "ImpDioxidoCarbono");

                hojaImpoItem.AgregarColumna("Fecha Entrega", "FechaEntrega");
                hojaImpoItem.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaImpoItem.AgregarColumna("Carpeta Selderix", "CarpetaSelderixParaReporte");
                #endregion

                #region Reporte Impo por Carpeta
                // This sheet takes the caller's list as it is, with no query and no progress log
                // line.
                var hojaImpoCarpeta = excel.AgregarReporte(listaReporteEstadoActual, "ImpoPorCarpeta", "Impo Por Carpeta");
                hojaImpoCarpeta.AgregarColumna("File DRAVARIO", "Carpeta");
                hojaImpoCarpeta.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaImpoCarpeta.AgregarColumna("Despacho");
                hojaImpoCarpeta.AgregarColumna("Aduana");
                hojaImpoCarpeta.AgregarColumna("SIMI");
                hojaImpoCarpeta.AgregarColumna("Proveedor");
                hojaImpoCarpeta.AgregarColumna("Pais Procedencia", "PaisProcedencia");
                hojaImpoCarpeta.AgregarColumna("Ajuste Incluir", "AjusteIncluir");
                hojaImpoCarpeta.AgregarColumna("Ajuste Deducir", "AjusteDeducir");
                hojaImpoCarpeta.AgregarColumna("Fecha Arribo", "FechaArribo");
                hojaImpoCarpeta.AgregarColumna("Total Bultos", "TotalBultos");
                hojaImpoCarpeta.AgregarColumna("Peso Bruto", "PesoBruto");
                hojaImpoCarpeta.AgregarColumna("Peso Guia", "PesoGuia");
                hojaImpoCarpeta.AgregarColumna("Volumen");
                hojaImpoCarpeta.AgregarColumna("Condicion Venta", "CondicionVenta");
                hojaImpoCarpeta.AgregarColumna("Monto Fob", "MontoFob");
                hojaImpoCarpeta.AgregarColumna("Divisa Fob", "DivisaFob");
                hojaImpoCarpeta.AgregarColumna("Base Imponible", "BaseImponible");
                hojaImpoCarpeta.AgregarColumna("Monto Flete", "MontoFlete");
                hojaImpoCarpeta.AgregarColumna("Divisa Flete", "DivisaFlete");
                hojaImpoCarpeta.AgregarColumna("Monto Seguro", "MontoSeguro");
                hojaImpoCarpeta.AgregarColumna("Divisa Seguro", "DivisaSeguro");
                hojaImpoCarpeta.AgregarColumna("Der. Impo.", "DerImportacion");
                hojaImpoCarpeta.AgregarColumna("Tasa Estadistica", "TasaEstadistica");
                hojaImpoCarpeta.AgregarColumna("Iva");
                hojaImpoCarpeta.AgregarColumna("Iva Adicional", "IvaAdic");
                hojaImpoCarpeta.AgregarColumna("Imp. Ganancias", "ImpGanancias");
                hojaImpoCarpeta.AgregarColumna("Sim");
                hojaImpoCarpeta.AgregarColumna("Ing. Brutos", "IngBrutos");
                hojaImpoCarpeta.AgregarColumna("Combust. Liquidos", "CombustLiquidos");
                hojaImpoCarpeta.AgregarColumna("Combust. Liquidos L246992", "CombustLiquidosL246992");
                hojaImpoCarpeta.AgregarColumna("Imp. Dioxido Carbono", "ImpDioxidoCarbono");
                hojaImpoCarpeta.AgregarColumna("Ant. Imp. Gan. Expo", "ImpGanancias");
                hojaImpoCarpeta.AgregarColumna("Canal");
                hojaImpoCarpeta.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaImpoCarpeta.AgregarColumna("Gastos Cuenta Y Orden", "GastosCuentaYOrden");
                hojaImpoCarpeta.AgregarColumna("Honorarios");
                hojaImpoCarpeta.AgregarColumna("Fecha Entrega", "FechaEntrega");
                hojaImpoCarpeta.AgregarColumna("Carpeta Selderix", "CarpetaSelderixParaReporte");
                hojaImpoCarpeta.AgregarColumna("Estado");
                hojaImpoCarpeta.AgregarColumna("Nro. Factura", "NroFactura");
                #endregion

                #region Reporte Status SIMI
                Logs.logger.Info("Iniciando reporte Status SIMI");
                var reporteStatusSIMI = selderixDA.SeleccionarReporteStatusSIMI(desde, hasta);
                var hojaStatusSIMI = excel.AgregarReporte(reporteStatusSIMI, "StatusSIMI", "Status SIMI");
                hojaStatusSIMI.AgregarColumna("Nro. Ref. Selderix", "ReferenciaSelderix");
                hojaStatusSIMI.AgregarColumna("Tiene SYDELIA", "SYDELIA");
                hojaStatusSIMI.AgregarColumna("Modo");
                hojaStatusSIMI.AgregarColumna("Aduana");
                hojaStatusSIMI.AgregarColumna("Orden Compra", "OrdenCompra");
                hojaStatusSIMI.AgregarColumna("Proveedor");
                hojaStatusSIMI.AgregarColumna("Fecha Recepcion XML", "FechaRecepcionXML");
                hojaStatusSIMI.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaStatusSIMI.AgregarColumna("Nro. Oficializacion", "NroOficializacion");
                #endregion

                #region Reporte Ata Of
                Logs.logger.Info("Iniciando reporte Ata Of");
                var reporteAtaOf = selderixDA.SeleccionarReporteATAOF(desde, hasta);
                // ATA-OF has the base columns Numero Si, Carpeta, Proveedor, Fecha Arribo, Dias,
                // Motivo, Comentario and Via. OF-LIB, LIB-EGA and Entregadas insert extra date or
                // number columns between Fecha Arribo and Dias.
                var hojaAtaOf = excel.AgregarReporte(reporteAtaOf, "ATA-OF", "ATA-OF");
                hojaAtaOf.AgregarColumna("Numero Si", "NumeroSi");
                hojaAtaOf.AgregarColumna("Carpeta");
                hojaAtaOf.AgregarColumna("Proveedor");
                hojaAtaOf.AgregarColumna("Fecha Arribo", "FechaArribo");
                hojaAtaOf.AgregarColumna("Dias");
                hojaAtaOf.AgregarColumna("Motivo");
                hojaAtaOf.AgregarColumna("Comentario");
                hojaAtaOf.AgregarColumna("Via");
                #endregion

                #region Reporte Of Lib
                Logs.logger.Info("Iniciando reporte Of Lib");
                var reporteOfLib = selderixDA.SeleccionarReporteOFLIB(desde, hasta);
                var hojaOfLib = excel.AgregarReporte(reporteOfLib, "OF-LIB", "OF-LIB");
                hojaOfLib.AgregarColumna("Numero Si", "NumeroSi");
                hojaOfLib.AgregarColumna("Carpeta");
                hojaOfLib.AgregarColumna("Proveedor");
                hojaOfLib.AgregarColumna("Fecha Arribo", "FechaArribo");
                hojaOfLib.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaOfLib.AgregarColumna("Nro. Oficializacion", "Despacho");
                hojaOfLib.AgregarColumna("Dias");
                hojaOfLib.AgregarColumna("Motivo");
                hojaOfLib.AgregarColumna("Comentario");
                hojaOfLib.AgregarColumna("Via");
                #endregion

                #region Reporte Lib Ega
                Logs.logger.Info("Iniciando reporte Lib Ega");
                var reporteLibEga = selderixDA.SeleccionarReporteLIBEGA(desde, hasta);
                var hojaLibEga = excel.AgregarReporte(reporteLibEga, "LIB-EGA", "LIB-EGA");
                hojaLibEga.AgregarColumna("Numero Si", "NumeroSi");
                hojaLibEga.AgregarColumna("Carpeta");
                hojaLibEga.AgregarColumna("Proveedor");
                hojaLibEga.AgregarColumna("Fecha Arribo", "FechaArribo");
                hojaLibEga.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaLibEga.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaLibEga.AgregarColumna("Dias");
                hojaLibEga.AgregarColumna("Motivo");
                hojaLibEga.AgregarColumna("Comentario");
                hojaLibEga.AgregarColumna("Via");
                #endregion

                #region Reporte Entregado
                Logs.logger.Info("Iniciando reporte Entregado");
                // An empty internal-file number is passed through to the query as it is.
                var reporte = GenerarReporteEntregado("", desde, hasta);
                var hojaEntregado = excel.AgregarReporte(reporte, "Entregadas", "Entregadas");
                hojaEntregado.AgregarColumna("Numero Si", "NumeroSi");
                hojaEntregado.AgregarColumna("Carpeta");
                hojaEntregado.AgregarColumna("Proveedor");
                hojaEntregado.AgregarColumna("Fecha Arribo", "FechaArribo");
                hojaEntregado.AgregarColumna("Fecha Oficializacion", "FechaOficializacion");
                hojaEntregado.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                hojaEntregado.AgregarColumna("Fecha Entregado", "FechaEntregado");
                hojaEntregado.AgregarColumna("Dias");
                hojaEntregado.AgregarColumna("Motivo");
                hojaEntregado.AgregarColumna("Comentario");
                hojaEntregado.AgregarColumna("Via");
                #endregion

                #region Reporte Intervenciones
                Logs.logger.Info("Iniciando reporte Intervenciones");
                var reporteIntervenciones = selderixDA.SeleccionarReporteIntervenciones(desde, hasta);
                var hojaIntervenciones = excel.AgregarReporte(reporteIntervenciones, "Intervenciones", "Intervenciones");
                hojaIntervenciones.AgregarColumna("Carpeta");
                hojaIntervenciones.AgregarColumna("Modo");
                hojaIntervenciones.AgregarColumna("Tipo");
                hojaIntervenciones.AgregarColumna("Fecha Solicitud VEP", "FechaSolicitudVEP");
                hojaIntervenciones.AgregarColumna("Nro. VEP", "NroVEP");
                hojaIntervenciones.AgregarColumna("Fecha Envio VEP", "FechaEnvioVEP");
                hojaIntervenciones.AgregarColumna("Fecha Presentacion", "FechaPresentacion");
                hojaIntervenciones.AgregarColumna("Fecha Liberacion", "FechaLiberacion");
                #endregion

                #region Reporte VEP
                Logs.logger.Info("Iniciando reporte VEP");
                var reporteVEP = selderixDA.SeleccionarReporteVEP(desde, hasta);
                var hojaVEP = excel.AgregarReporte(reporteVEP, "VEP", "Sub Cuenta Rensatix");
                // Fecha de Afectacion is filled from FechaOficializacion, and Nro.
                // Permiso/Certificado from Despacho.
                hojaVEP.AgregarColumna("Boleta", "NroBoleta");
                hojaVEP.AgregarColumna("Fecha de Afectacion", "FechaOficializacion");
                hojaVEP.AgregarColumna("Nro. Permiso/Certificado", "Despacho");
                hojaVEP.AgregarColumna("Carpeta Selderix", "CarpetaSelderix");
                hojaVEP.AgregarColumna("Tipo Operacion", "TipoOperacion");
                hojaVEP.AgregarColumna("Pais");
                hojaVEP.AgregarColumna("Monto");
                hojaVEP.AgregarColumna("Observaciones");
                #endregion

                #region Reporte Extrazona
                Logs.logger.Info("Iniciando reporte Extrazona");
                var reporteExtrazona = selderixDA.SeleccionarReporteExtrazona(desde, hasta);
                var hojaExtrazona = excel.AgregarReporte(reporteExtrazona, "Extrazona", "Extrazona");
                hojaExtrazona.AgregarColumna("Carpeta", "Interno");
                hojaExtrazona.AgregarColumna("Proveedor");
                hojaExtrazona.AgregarColumna("Pais de Origen", "PaisOrigen");
                hojaExtrazona.AgregarColumna("Forwarder");
                hojaExtrazona.AgregarColumna("Base Imponible", "BaseImponible");
                hojaExtrazona.AgregarColumna("Monto");
                hojaExtrazona.AgregarColumna("Porcentaje");
                hojaExtrazona.AgregarColumna("Motivo");
                hojaExtrazona.AgregarColumna("Comentario");
                #endregion

                #region Reporte Req Fondos
                Logs.logger.Info("Iniciando reporte Req Fondos");
                var reporteReqFondos = selderixDA.SeleccionarReporteReqFondos(desde, hasta);
                var hojaReqFondos = excel.AgregarReporte(reporteReqFondos, "ReqFondos", "Requerimiento de Fondos");
                hojaReqFondos.AgregarColumna("Carpeta");
                hojaReqFondos.AgregarColumna("Proveedor");
                hojaReqFondos.AgregarColumna("Origen", "PaisProcedencia");
                hojaReqFondos.AgregarColumna("Forwarder");
                hojaReqFondos.AgregarColumna("Base Imponible", "BaseImponible");
                hojaReqFondos.AgregarColumna("Der. Importacion", "DerImpo");
                hojaReqFondos.AgregarColumna("Coeficiente");
                hojaReqFondos.AgregarColumna("Fecha Ofic. Prevista", "FechaOficPrevista");
                #endregion

                // Only this call writes the file, so an exception from any query above means no
                // workbook is written.
                excel.GenerarExcel(pathExcel);
            }
        }
        
        /// <summary>
        /// Refuses to export when any article lacks a country of origin. The check runs before
        /// anything is marked, so a failure leaves EnviadoAInterlog untouched.
        /// </summary>
        public static void ExportarArticulosSelderixAExcelParaInterlog(string interno, string pathExcel)
        {
            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                // If the lookup yields null, the loop below throws NullReferenceException before
                // any check runs.
                var caratula = selderixDA.SeleccionarCaratula(interno);
                foreach (var art in caratula.Articulos)
                {
                    // Whitespace-only values count as missing. The exception names the first
                    // failing article and stops the export.
                    if (string.IsNullOrWhiteSpace(art.PaisOrigen))
                        throw new ProcesoSelderixException("El articulo " + art.ArticuloNro + " no tiene pais de origen. Verifique");
                }

                var excel = new LibroReporteExcel();
                var hoja = excel.AgregarReporte(caratula.Articulos.ToList(), "Articulos");
                // Bool properties on this sheet print as "S" or "N".
                hoja.AgregarFormateador(new FormateadorBoolean("S", "N"));
                hoja.AgregarColumna("Interno");
                hoja.AgregarColumna("Nro. Linea", "LineaNro");
                hoja.AgregarColumna("Nro. Articulo", "ArticuloNro");
                hoja.AgregarColumna("Descripcion");
                hoja.AgregarColumna("Ncm");
                hoja.AgregarColumna("Precio Unitario", "PrecioUnitario");
                hoja.AgregarColumna("Cantidad");
                hoja.AgregarColumna("Total");
                hoja.AgregarColumna("Pais Origen", "PaisOrigen");
                hoja.AgregarColumna("Unidad Declarada", "UnidadDeclarada");
                hoja.AgregarColumna("Kg Neto", "KgNeto");
                hoja.AgregarColumna("Nro. Factura", "NroFactura");
                hoja.AgregarColumna("Bien Uso", "BienUso");
                hoja.AgregarColumna("Estado Mercaderia", "EstadoMercaderia");
                hoja.AgregarColumna("Insumos a Consumo", "InsumosAConsumo");

                // The header is marked as sent and saved before the file is written. If
                // GenerarExcel fails, the flag stays set.
                caratula.EnviadoAInterlog = true;
                selderixDA.ModificarCaratula(caratula);
                selderixDA.GuardarCambios();

                excel.GenerarExcel(pathExcel);                
            }
        }

        /// <summary>
        /// Writes a caller-supplied article list to one sheet with the given title and saves it. No
        /// database is read or written.
        /// </summary>
        public static void GenerarExcelReporteArticulosSelderix(string titulo, List<ArticuloSelderix> articulos, string pathExcel)
        {
            var excel = new LibroReporteExcel();
            var hoja = excel.AgregarReporte(articulos, "Hoja1", titulo);
            // EstadoArticuloSelderix values, such as the Estado column, are written through
            // MensajeError.
            hoja.AgregarFormateador(new FormateadorEstadoArticuloSelderix());
            hoja.AgregarColumna("Linea", "LineaNro");
            hoja.AgregarColumna("Nro. Articulo", "ArticuloNro");
            hoja.AgregarColumna("Descripcion");
            hoja.AgregarColumna("Pais Origen", "PaisOrigen");
            hoja.AgregarColumna("Pais Procedencia", "PaisProcedencia");
            hoja.AgregarColumna("Cantidad");
            hoja.AgregarColumna("Precio Unitario", "PrecioUnitario");
            hoja.AgregarColumna("Total");
            hoja.AgregarColumna("Ncm");
            hoja.AgregarColumna("Estado");                        

            excel.GenerarExcel(pathExcel);
        }

        /// <summary>
        /// A cell is ignored when it is missing, not text, blank, "-" or "0". Numeric cells
        /// therefore never count.
        /// </summary>
        private static bool IgnorarCeldaExcelIntervenciones(ICell celda)
        {
            // The null check comes first, so the later members are never read on a missing cell.
            // The "-" and "0" checks use the untrimmed text, so " 0 " is not ignored and is later
            // trimmed to "0".
            return celda == null || celda.CellType != CellType.String || string.IsNullOrWhiteSpace(celda.StringCellValue) || 
                celda.StringCellValue == "-" || celda.StringCellValue == "0";
        }

        /// <summary>
        /// Reads intervention alerts from the first visible sheet, skipping the header row. Returns
        /// the article numbers that appeared more than once.
        /// </summary>
        public static IEnumerable<string> ImportarExcelIntervenciones(string pathArchivo)
        {            
            // WorkbookFactory opens the path as either an .xls or an .xlsx workbook.
            var excel = WorkbookFactory.Create(pathArchivo);
            // Only the first visible sheet is read, and other sheets are ignored.
            var hoja = excel.GetSheetAt(excel.FirstVisibleTab);

            var alertasExcel = new List<AlertaIntervencion>();
            var articulosExcelDuplicados = new HashSet<string>();
            // Row 0 is taken as the header and skipped. LastRowNum is the zero-based last index,
            // so the bound is inclusive.
            for (var k = 1; k <= hoja.LastRowNum; k++)
            {
                var row = hoja.GetRow(k);
                // GetRow returns null for rows that were never written, and those are skipped.
                if (row == null)
                    continue;

                // Rows whose cells are all blank or whitespace are skipped without being checked.
                if (row.Cells.All(c => c == null || c.CellType == CellType.Blank || (c.CellType == CellType.String && string.IsNullOrWhiteSpace(c.StringCellValue))))
                    continue;

                // Fixed column positions: article 0, NCM 3, intervention 13.
                var celdaArticulo = row.GetCell(0);
                var celdaNcm = row.GetCell(3);
                // Example: a row with the article in A, the NCM in D and the intervention in N is
                // read, and the columns in between are ignored.
                var celdaIntervencion = row.GetCell(13);

                // A row missing any of the three values, or holding one as a number, is skipped
                // without counting as a duplicate.
                if (IgnorarCeldaExcelIntervenciones(celdaArticulo) || IgnorarCeldaExcelIntervenciones(celdaNcm) || IgnorarCeldaExcelIntervenciones(celdaIntervencion))
                    continue;

                // Only NCMs exactly 15 characters long after trimming are accepted. Any other
                // length drops the row silently.
                if (celdaNcm.StringCellValue.Trim().Length != 15)
                    continue;

                var articulo = celdaArticulo.StringCellValue.Trim();
                
                // The first row wins for a repeated article. Later ones are only recorded as
                // duplicates, which also makes the linear search quadratic in row count.
                var alertaExistente = alertasExcel.FirstOrDefault(a => a.ArticuloNro == articulo);
                if (alertaExistente == null)
                {
                    var alerta = new AlertaIntervencion();
                    alerta.ArticuloNro = articulo;
                    // The NCM and intervention are stored trimmed, as is the article number used
                    // for the duplicate check.
                    alerta.Ncm = celdaNcm.StringCellValue.Trim();
                    alerta.Intervencion = celdaIntervencion.StringCellValue.Trim();
                    alertasExcel.Add(alerta);
                }
                else
                {
                    // The HashSet stores each repeated article once, so an article appearing three
                    // times is reported once.
                    articulosExcelDuplicados.Add(articulo);
                }
            }

            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                // All accepted alerts are saved in one call, even when duplicates were found.
                selderixDA.AgregarAlertasIntervenciones(alertasExcel);
                // GuardarCambios runs even when no alert was accepted.
                selderixDA.GuardarCambios();
            }
            // Callers get the repeated article numbers. An empty set means every accepted row had
            // a unique article.
            return articulosExcelDuplicados;
        }

        /// <summary>
        /// Column order is interno, line, item, subitem and an optional declaration. Item and
        /// subitem are padded to four digits whether they are numeric or text, so 12 and "12" both
        /// become "0012".
        /// </summary>
        private static List<FilaExcelInterlog> ImportarLibroExcelInterlog(IWorkbook libro)
        {
            var filasArticulos = new List<FilaExcelInterlog>();
            var hoja = libro.GetSheetAt(libro.FirstVisibleTab);
            for (var k = 1; k <= hoja.LastRowNum; k++)
            {
                var row = hoja.GetRow(k);
                // Blank-only rows and rows never written are skipped, the same way as in the
                // intervention import.
                if (row == null || row.Cells.All(c => c == null || c.CellType == CellType.Blank || (c.CellType == CellType.String && string.IsNullOrWhiteSpace(c.StringCellValue))))
                    continue;

                var registro = new FilaExcelInterlog();
                // A missing interno, line, item or subitem cell gives a NullReferenceException.
                // The caller wraps it with the expected column layout.
                registro.Interno = row.GetCell(0).StringCellValue;
                var cLinea = row.GetCell(1);
                // Example: text "12" parses to 12 and text "12.0" makes int.Parse throw. Numeric
                // 12.5 becomes 12 because Convert.ToInt32 rounds half to even.
                if (cLinea.CellType == CellType.String)
                    registro.LineaNro = int.Parse(cLinea.StringCellValue);
                else
                    registro.LineaNro = Convert.ToInt32(cLinea.NumericCellValue);

                var cNumItem = row.GetCell(2);
                // Example: numeric 3 becomes "0003". Text longer than four characters, such as
                // "12345", is kept as it is, because PadLeft never truncates.
                if (cNumItem.CellType == CellType.Numeric)
                    registro.NroItem = Convert.ToInt32(cNumItem.NumericCellValue).ToString("D4");
                else
                    registro.NroItem = cNumItem.StringCellValue.PadLeft(4, '0');

                var cNumSubitem = row.GetCell(3);
                if(cNumSubitem.CellType == CellType.Numeric)
                    registro.NroSubitem = Convert.ToInt32(cNumSubitem.NumericCellValue).ToString("D4");
                else
                    registro.NroSubitem = cNumSubitem.StringCellValue.PadLeft(4, '0');

                // The declaration column is optional, and without a cell here NroDespacho stays
                // null.
                var cDesp = row.GetCell(4);
                if (cDesp != null)
                    registro.NroDespacho = cDesp.StringCellValue;

                filasArticulos.Add(registro);
            }

            return filasArticulos;
        }

        /// <summary>
        /// One validation failure per Excel line. ErrorCantidades marks quantity mismatches, the
        /// only kind the save can tolerate, and every other message sets it false.
        /// </summary>
        public class ErrorArticuloInterlog
        {
            public string Interno { get; set; }
            public string NroLinea { get; set; }
            public string Error { get; set; }
            public bool ErrorCantidades { get; set; }
        }

        /// <summary>
        /// Validates each (item, subitem) group against the declared quantity, assigns Interlog
        /// numbers to the articles, and saves only when the error rules allow it.
        /// </summary>
        private static bool GuardarCargaArticulosInterlog(List<FilaExcelInterlog> cargaArticulos, bool ignorarErrorCantidades, out List<ErrorArticuloInterlog> erroresArticulo)
        {
            // Identifiers are adjusted before grouping, so the grouping keys are the adjusted
            // values.
            ProcesoRETDA.ArreglarIdentificadorPropioInterlog(cargaArticulos);
            // The list is created before any query, so the caller receives an empty list rather
            // than null when nothing fails.
            erroresArticulo = new List<ErrorArticuloInterlog>();

            using (ProcesoSelderixDA selderixDA = new ProcesoSelderixDA())
            {
                //Chequeo errores con el SIAG
                foreach (var caratula in cargaArticulos.GroupBy(a => a.Interno))
                {
                    // A null header here throws on the first TipoOperacion or Articulos access.
                    var selderixCaratula = selderixDA.SeleccionarCaratula(caratula.Key);
                    // Several article lines may share one item-subitem pair. Their quantities are
                    // added and compared as a group.
                    foreach (var subitemDistintoEnSiag in caratula.GroupBy(a => new { a.NroItem, a.NroSubitem })) //Agrupar por item-subitem. El Excel tiene items que se reclasificaron en mas de un subitem
                    {
                        // Both are filled by ExisteItemSubitemParaInterno and are read only when
                        // it returns true.
                        ItemsArticulosRET itemRensatix = null;
                        ItemsSubitemsRET subitemRensatix = null;
                        // The last argument tells the lookup whether the header is an import. The
                        // same test selects the error text below.
                        if (ProcesoRETDA.ExisteItemSubitemParaInterno(caratula.Key, subitemDistintoEnSiag.Key.NroItem, subitemDistintoEnSiag.Key.NroSubitem, selderixCaratula.TipoOperacion == TipoOperacion.Importacion, out itemRensatix, out subitemRensatix))
                        {
                            var cantidadDeclaradaArticulos = 0M;
                            foreach (var registro in subitemDistintoEnSiag)
                            {
                                // A line missing from the header adds nothing to the sum here and
                                // is reported later as "No se encuentra articulo".
                                var articuloRelacionado = selderixCaratula.Articulos.FirstOrDefault(a => a.LineaNro == registro.LineaNro);
                                if (articuloRelacionado != null)
                                    cantidadDeclaradaArticulos += articuloRelacionado.Cantidad ?? 0;
                            }
                            
                            // Subitem "0000" means the quantity is read from the item rather than
                            // the subitem.
                            var cantidadDeclarada = subitemRensatix.NRO_SUBITEM == "0000" ? itemRensatix.CANTIDAD_DECLARADA : subitemRensatix.CANTIDAD_DECLARADA;
                            // Both sides are compared at 2 decimals, so 10.004 equals 10.00. Every
                            // line in a mismatching group gets a quantity error.
                            if (Math.Round(cantidadDeclarada, 2) != Math.Round(cantidadDeclaradaArticulos, 2))
                            {
                                // Every line in the group gets an entry, so a mismatching group of
                                // three lines yields three errors.
                                foreach (var error in subitemDistintoEnSiag)
                                {
                                    erroresArticulo.Add(new ErrorArticuloInterlog() { Interno = error.Interno, ErrorCantidades = true, NroLinea = error.LineaNro.ToString(), Error = "La cantidad del subitem en el Rensatix no coincide con la cantidad de los articulos asignados a este subitem en el proceso Selderix" });
                                }
                            }
                        }
                        else
                        {
                            foreach (var error in subitemDistintoEnSiag)
                            {
                                // Import headers get a message naming both possible causes, while
                                // export headers get only the missing-subitem text.
                                string mensajeError = selderixCaratula.TipoOperacion == TipoOperacion.Importacion ? "No se encuentra el item de la impo definitiva que cancela este articulo o no existe el subitem especificado" :
                                "No existe el subitem especificado";
                                erroresArticulo.Add(new ErrorArticuloInterlog() { Interno = error.Interno, ErrorCantidades = false, NroLinea = error.LineaNro.ToString(), Error = mensajeError });
                            }
                        }
                    }
                    // Numbers are assigned even to lines flagged above. What persists depends only
                    // on the save decision below.
                    foreach (var registroSinErrores in caratula)
                    {
                        // Every line of the header is given its Interlog item and subitem here,
                        // whatever the group check found.
                        var articuloInterlog = selderixCaratula.Articulos.FirstOrDefault(a => a.LineaNro == registroSinErrores.LineaNro);
                        if (articuloInterlog != null)
                        {
                            articuloInterlog.NroItemInterlog = registroSinErrores.NroItem;
                            articuloInterlog.NroSubitemInterlog = registroSinErrores.NroSubitem;
                            // The modified articles are stored only if the GuardarCambios below
                            // runs, and on a false return it is never called.
                            selderixDA.ModificarArticuloSelderix(articuloInterlog);
                        }
                        else
                        {
                            // Lines not found in the header carry ErrorCantidades false, so they
                            // block the save even when quantity errors are ignored.
                            erroresArticulo.Add(new ErrorArticuloInterlog() { Interno = registroSinErrores.Interno, ErrorCantidades = false, NroLinea = registroSinErrores.LineaNro.ToString(), Error = "No se encuentra articulo" });
                        }
                    }
                }

                // With ignorarErrorCantidades set, only quantity errors are tolerated. Otherwise
                // any error blocks the save, and nothing assigned in this call is stored.
                if ((ignorarErrorCantidades && !erroresArticulo.Any(e => e.ErrorCantidades == false)) || (!ignorarErrorCantidades && !erroresArticulo.Any()))
                {
                    // Example: with ignorarErrorCantidades true and only quantity errors, the save
                    // runs and true is returned while erroresArticulo still lists those errors.
                    selderixDA.GuardarCambios();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The FTP entry never ignores quantity errors and discards the error list, so the caller
        /// only sees true or false.
        /// </summary>
        public static bool ImportarExcelInterlogFTP(Stream stream)
        {
            // NPOI's WorkbookFactory detects the workbook format from the stream.
            var libro = WorkbookFactory.Create(stream);
            var cargaArticulos = ImportarLibroExcelInterlog(libro);
            List<ErrorArticuloInterlog> erroresArticulo;
            // The false argument makes any error, a quantity mismatch included, block the save.
            return GuardarCargaArticulosInterlog(cargaArticulos, false, out erroresArticulo);
        }

        /// <summary>
        /// Every file is parsed before anything is validated. A single unreadable file throws and
        /// nothing is saved.
        /// </summary>
        public static bool ImportarExcelInterlog(IEnumerable<string> archivosExcel, bool ignorarErrorCantidades, out List<ErrorArticuloInterlog> erroresArticulo)
        {
            var cargaArticulos = new List<FilaExcelInterlog>();
            foreach (var pathArchivo in archivosExcel)
            {
                try
                {
                    var libro = WorkbookFactory.Create(pathArchivo);
                    cargaArticulos.AddRange(ImportarLibroExcelInterlog(libro));
                }
                catch (Exception ex)
                {
                    // Any parse failure, including a NullReferenceException from a missing cell,
                    // is wrapped with the file path and the expected column order. The remaining
                    // files are not read.
                    throw new ProcesoSelderixException("Error al cargar archivo " + pathArchivo + "\r\nEl Excel debe contener las siguientes columnas: Interno, Nro. de Linea, Nro. Item y Nro. Subitem, en ese orden", ex);         
                }                
            }

            // With no files the list is empty and no errors arise, so the save runs and true is
            // returned.
            return GuardarCargaArticulosInterlog(cargaArticulos, ignorarErrorCantidades, out erroresArticulo);
        }

        /// <summary>
        /// One parsed Interlog row. NroItem and NroSubitem hold four-character padded strings, as
        /// ImportarLibroExcelInterlog produces them.
        /// </summary>
        internal class FilaExcelInterlog
        {
            public string Interno { get; set; }
            public int LineaNro { get; set; }
            public string NroItem { get; set; }            
            public string NroSubitem { get; set; }
            public string NroDespacho { get; set; }
        }

        /// <summary>
        /// Writes the NCM mismatch list with the article code and both NCMs side by side.
        /// </summary>
        public static void ExportarExcelListadoErroresNcm(string pathArchivo, List<ArticuloErrorNCM> erroresNcm)
        {
            var excel = new LibroReporteExcel();
            var hoja = excel.AgregarReporte(erroresNcm, "Hoja1");
            hoja.AgregarColumna("Codigo Articulo", "Codigo");
            hoja.AgregarColumna("NCM en Xml", "NCMXml");
            hoja.AgregarColumna("NCM en Catalogo", "NCMCatalogo");
            excel.GenerarExcel(pathArchivo);
        }

        public static void ExportarExcelListadoArticulosConEstampilla(string pathArchivo, List<ArticuloAdvertenciaNcmEstampilla> articulos)
        {
            var excel = new LibroReporteExcel();
            var hoja = excel.AgregarReporte(articulos, "Hoja1");
            hoja.AgregarColumna("Codigo Articulo", "Codigo");
            hoja.AgregarColumna("NCM", "Ncm");
            excel.GenerarExcel(pathArchivo);
        }

        /// <summary>
        /// The interno appears only in the title text.
        /// </summary>
        public static void ExportarExcelListadoAlertaIntervenciones(string pathArchivo, string interno, List<AlertaIntervencion> intervenciones)
        {
            var excel = new LibroReporteExcel();
            var hoja = excel.AgregarReporte(intervenciones, "Hoja1", "Intervenciones de interno " + interno);

            hoja.AgregarColumna("Cod. Articulo", "ArticuloNro");
            hoja.AgregarColumna("Ncm");
            hoja.AgregarColumna("Intervenciones", "Intervencion");
            
            excel.GenerarExcel(pathArchivo);
        }

        /// <summary>
        /// ErrorCantidades has no column, so in this file quantity errors and other errors can be
        /// told apart only by the Error text.
        /// </summary>
        public static void ExportarExcelListadoErroresAlCargarExcelInterlog(string pathArchivo, List<ErrorArticuloInterlog> errores)
        {
            var excel = new LibroReporteExcel();

            var hoja = excel.AgregarReporte(errores, "Hoja1");
            hoja.AgregarColumna("Interno");
            hoja.AgregarColumna("Nro. Linea", "NroLinea");
            hoja.AgregarColumna("Error");

            excel.GenerarExcel(pathArchivo);
        }

        public static void ExportarExcelReporteSufijos(string pathArchivo, List<ReporteSufijos.Fila> listaReporte)
        {
            var excel = new LibroReporteExcel();
            var hojaReporte = excel.AgregarReporte(listaReporte, "Hoja1");
            hojaReporte.AgregarColumna("Ncm");
            hojaReporte.AgregarColumna("Sufijos");
            excel.GenerarExcel(pathArchivo);
        }

        /// <summary>
        /// Maps declaration fields to columns in this order. The last two, added with
        /// AgregarColumnaVacia, carry a header with no property behind it.
        /// </summary>
        public static void ExportarExcelReporteREM1(string pathArchivo, List<CaratulaCaratulaRET> reporte)
        {
            var excel = new LibroReporteExcel();
            var hojaReporte = excel.AgregarReporte(reporte, "Reporte REM");
            hojaReporte.AgregarColumna("Aduana", "DescCodAduana");
            hojaReporte.AgregarColumna("Fecha Oficialización", "FECHA_OFICIALIZACION");
            hojaReporte.AgregarColumna("Numero Registro", "DESPACHO");
            hojaReporte.AgregarColumna("Importador/Exportador", "NOMBRE_IMPO_EXPO");
            hojaReporte.AgregarColumna("CUIT Importador/Exportador", "CUIT_IMPO_EXPO");
            hojaReporte.AgregarColumna("Agente Aduanero", "NombreAgenteAduanero");
            hojaReporte.AgregarColumna("CUIT Agente Aduanero", "CuitAgenteAduanero");
            hojaReporte.AgregarColumna("CUIT Despachante", "CUIT_DESPACHANTE");
            hojaReporte.AgregarColumna("Via", "DescMedioTransporte");
            hojaReporte.AgregarColumna("Destino", "DescPaisDestino");
            hojaReporte.AgregarColumna("Embalaje", "CodigosEmbalaje");
            hojaReporte.AgregarColumna("Total Bultos", "CANTIDAD_BULTOS");
            hojaReporte.AgregarColumna("Peso Bultos", "PESO_BRUTO_BULTOS");
            hojaReporte.AgregarColumna("Aduana Destino", "DescAduanaDestino");
            hojaReporte.AgregarColumna("Condición Venta", "CONDICION_VENTA");
            hojaReporte.AgregarColumna("Fob Total", "MONTO_FOB");
            hojaReporte.AgregarColumna("Moneda", "DIVISA_FOB");
            hojaReporte.AgregarColumna("Tipo Cambio", "COTIZACION_PAGOS"); 
            hojaReporte.AgregarColumnaVacia("Fecha Liberacion Rio Gallegos");
            hojaReporte.AgregarColumnaVacia("Fecha Liberacion Rio Grande");
            excel.GenerarExcel(pathArchivo);
        }

        /// <summary>
        /// Collects NCMs from the first visible sheet starting at primeraFila, which is zero-based
        /// and is reported one-based in the message.
        /// </summary>
        public static List<string> ImportarDatosExcelReporteSufijos(IWorkbook excel, int primeraFila, Dictionary<CampoReporteSufijos, int> campos)
        {            
            var sheetDatos = excel.GetSheetAt(excel.FirstVisibleTab);
            // Example: a sheet whose LastRowNum is 9, with primeraFila 12, reports "10 filas" and
            // "fila 13". A primeraFila equal to LastRowNum passes and reads one row.
            if (primeraFila > sheetDatos.LastRowNum)
            {
                throw new Exception("El Excel tiene " + (sheetDatos.LastRowNum + 1) + " filas pero indicó que el encabezado es la fila " + (primeraFila + 1));
            }

            var lectorExcel = new LectorCeldasExcel(excel);
            var ncms = new List<string>();
            // The loop starts at primeraFila itself and runs to LastRowNum inclusive.
            for (var rowNro = primeraFila; rowNro <= sheetDatos.LastRowNum; rowNro++)
            {
                var fila = sheetDatos.GetRow(rowNro);
                // A null cell inside Cells would throw here, unlike the other readers, which check
                // for null.
                if (fila == null || fila.Cells.All(c => c.CellType == CellType.Blank || (c.CellType == CellType.String && string.IsNullOrWhiteSpace(c.StringCellValue))))
                    continue;

                var NCM = "";
                // Only the Ncm key is read. Any other CampoReporteSufijos key in campos has no
                // effect.
                foreach (var campoMatching in campos)
                {
                    CampoReporteSufijos campo = campoMatching.Key;
                    switch (campo)
                    {
                        case CampoReporteSufijos.Ncm:
                            // GetCell returns null for a missing cell, and that null goes to
                            // ObtenerDatoString as it is.
                            NCM = lectorExcel.ObtenerDatoString(fila.GetCell(campoMatching.Value));
                            break;
                    }
                }

                // Rows without an NCM mapping or with a blank NCM add nothing.
                if (!string.IsNullOrWhiteSpace(NCM))
                {
                    // Duplicate NCMs are kept, in row order.
                    ncms.Add(NCM);
                }
            }

            return ncms;
        }

        /// <summary>
        /// Each row carries its internal file's total, rounded to 2 decimals, with null totals
        /// counting as 0.
        /// </summary>
        public static List<Entidades.Excel.FilaReporteLiquidacion> GenerarReporteLiquidacion(DateTime FechaDesde, DateTime FechaHasta)
        {
            using (ZaltanoDA zaltanoDA = new ZaltanoDA())
            {
                var itemsLiqBase = zaltanoDA.ReporteItemLiq(FechaDesde, FechaHasta);
                var reporte = new List<Entidades.Excel.FilaReporteLiquidacion>();
                // One group per interno, in order of first appearance. Every row in a group
                // carries the same TotalInterno.
                foreach (var grupoInterno in itemsLiqBase.GroupBy(i => i.interno))
                {
                    var totalInterno = grupoInterno.Sum(i => i.total);
                    // Example: totals 10.126 and 5 give 15.126, which is stored as 15.13.
                    var totalInterno2dec = Math.Round((decimal)(totalInterno ?? 0), 2);

                    foreach (var itemLiq in grupoInterno)
                    {
                        var filaReporteFinal = new Entidades.Excel.FilaReporteLiquidacion();
                        filaReporteFinal.Interno = itemLiq.interno;
                        // Item ids are left-padded to four digits, so 7 becomes "0007".
                        filaReporteFinal.NroItem = itemLiq.iditem.ToString().PadLeft(4, '0');
                        filaReporteFinal.IdConcepto = itemLiq.idconceptos;
                        filaReporteFinal.Concepto = itemLiq.conceptos;
                        filaReporteFinal.Motivo = itemLiq.motivo;
                        filaReporteFinal.PCG = itemLiq.PGC;
                        // These three amounts keep null as null rather than 0, unlike the group
                        // total.
                        filaReporteFinal.BaseImponible = itemLiq.baseimp == null ? (decimal?)null : Convert.ToDecimal(itemLiq.baseimp);
                        filaReporteFinal.Porcentaje = itemLiq.porcentaje == null ? (decimal?)null : Convert.ToDecimal(itemLiq.porcentaje);
                        filaReporteFinal.Total = itemLiq.total == null ? (decimal?)null : Convert.ToDecimal(itemLiq.total);
                        filaReporteFinal.TotalInterno = totalInterno2dec;
                        // SIMI on each row is the record's DESPACHO.
                        filaReporteFinal.SIMI = itemLiq.DESPACHO;
                        reporte.Add(filaReporteFinal);
                    }
                }
                return reporte;
            }

        }

        /// <summary>
        /// Writes eleven columns, with TotalInterno repeated on each line of an interno.
        /// </summary>
        public static void ExportarExcelReporteLiquidacion(string pathArchivo, string titulo, List<Entidades.Excel.FilaReporteLiquidacion> reporte)
        {
            var excel = new LibroReporteExcel();
            var hoja = excel.AgregarReporte(reporte, "Hoja1", titulo);
            hoja.AgregarColumna("Interno");
            hoja.AgregarColumna("Nro. Item", "NroItem");
            hoja.AgregarColumna("Cod. Concepto", "IdConcepto");
            hoja.AgregarColumna("Concepto");
            hoja.AgregarColumna("Porcentaje");
            hoja.AgregarColumna("Base Imponible", "BaseImponible");
            hoja.AgregarColumna("Total");
            hoja.AgregarColumna("PCG");
            hoja.AgregarColumna("Motivo");
            hoja.AgregarColumna("Total Interno", "TotalInterno");
            hoja.AgregarColumna("SIMI", "SIMI");
            excel.GenerarExcel(pathArchivo);
        }

        public static void ExportarExcelReporteErroresUsuario(string pathArchivo, string titulo, List<ErrorUsuarioDRAVARIOSelderix> reporte)
        {
            var excel = new LibroReporteExcel();
            var hoja = excel.AgregarReporte(reporte, "Hoja1", titulo);

            hoja.AgregarColumna("Interno");
            hoja.AgregarColumna("Factura Selderix", "ReferenciaSelderix");
            hoja.AgregarColumna("Usuario");
            // Fecha uses an explicit format: two-digit day and month, four-digit year, and 24-hour
            // time with seconds.
            hoja.AgregarColumna("Fecha", "Fecha", "dd/MM/yyyy HH:mm:ss");
            hoja.AgregarColumna("Error");
            excel.GenerarExcel(pathArchivo);
        }

        /// <summary>
        /// Removes rows made only of blank cells and then blank cells inside the remaining rows, on
        /// the first visible sheet only.
        /// </summary>
        public static void BorrarCeldasVacias(NPOI.SS.UserModel.IWorkbook excel)
        {
            var hoja = excel.GetSheetAt(excel.FirstVisibleTab);            
            // Row 0 is included, so a blank header row is removed too.
            for (var rowNro = 0; rowNro <= hoja.LastRowNum; rowNro++)
            {
                var fila = hoja.GetRow(rowNro);
                // Rows that GetRow returns as null are passed over by both checks.
                if (fila != null)
                {
                    // A row with no cells at all also passes All and is removed.
                    if (fila.Cells.All(c => c.CellType == CellType.Blank))
                    {
                        // After RemoveRow the row is gone, so continue skips the per-cell pass.
                        hoja.RemoveRow(fila);
                        continue;
                    }
                }

                if (fila != null)
                {
                    // LastCellNum is one past the last cell index, so the loop reaches the last
                    // cell.
                    for (var colNum = 0; colNum < fila.LastCellNum; colNum++)
                    {
                        var celda = fila.GetCell(colNum);
                        if (celda != null && celda.CellType == CellType.Blank)
                        {
                            // Later GetCell calls stay correct after a removal because cells are
                            // looked up by column index, not by position in a list.
                            fila.RemoveCell(celda);
                        }
                    }
                }
            }
        }
    }
}
