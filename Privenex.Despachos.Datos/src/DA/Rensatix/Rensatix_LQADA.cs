/*
 * Stores raw Rensatix_LQA tax-assessment lines and moves pending ones into Item_Liquidacion.
 * ActualizarPendientes first collects dispatch numbers, taking up to 500 for each CUIT returned by
 * ItemLiquidacionDA. Each dispatch must have untransferred lines, must belong to that CUIT and
 * must have been made official within the last month. The operation-type and importer filters
 * depend on the CUIT. It then walks each dispatch's pending lines, matches each line to its item
 * by NART, and inserts a tax line when the concept is new for the item and the item test passes. A
 * line whose item is found is marked transferred, even when nothing is inserted for it.
 */
using Privenex.Despachos.Datos.DA.Despacho_Items;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Model.Rensatix;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    /// <summary>
    /// Static data-access helpers for raw Rensatix_LQA tax-assessment lines: storing them as received
    /// and moving pending ones into the item tax-line table.
    /// </summary>
    public static class Rensatix_LQADA
    {
        public static void Insertar(Rensatix_LQA Rensatix_LQA)
        {
            using (var db = new DespachosContext())
            {
                db.Rensatix_LQA.Add(Rensatix_LQA);
                db.SaveChanges();
            }
        }


        public static void ActualizarPendientes()
        {
            using (var db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                LogsUtils.Loguear("Consultando despachantes cargados para procesar en tabla DespachantesHabilitadosRensatixLQA", TipoLogEnum.INFO);

                var cuitDespachantes = ItemLiquidacionDA.SeleccionarDespachantesHabilitadosParaProcesarItemLiquidacionesDesdeRensatix_LQA();


                // Collects the numbers from every CUIT's query, so the list can hold up to 500
                // numbers per CUIT.
                List<string> despachos = new List<string>();


                foreach (var cuitDespachante in cuitDespachantes)
                {
                    LogsUtils.Loguear("Consultando despachante " + cuitDespachante, TipoLogEnum.INFO);

                    // These two CUITs take only dispatches with TipoImpoExpo 'E'. Every other
                    // branch accepts both 'E' and 'I'.
                    if (cuitDespachante == "20111111112" || cuitDespachante == "20111111120")
                    {
                        despachos.AddRange(db.Query<string>(""
                        + "SELECT distinct top 500 [Rensatix_LQA].NroDespacho "
                        + "FROM[Despachos].[dbo].[Rensatix_LQA] "
                        + "inner join Despacho on Despacho.NroDespacho = Rensatix_LQA.NroDespacho "
                        + "where Rensatix_LQA.FechaTransferido is null and Despacho.TipoImpoExpo = 'E' "
                        + "and FechaOficializacion >= DATEADD(MONTH,-1,GETDATE()) "
                        + "and Despacho.CuitDespachante = @CuitDespachante",
                                new { CuitDespachante = cuitDespachante })
                                .ToList());
                    }
                    else if (cuitDespachante == "20222222223" || cuitDespachante == "20222222231" || cuitDespachante == "20222222248")
                    {
                        despachos.AddRange(db.Query<string>(""
                                + "SELECT distinct top 500 [Rensatix_LQA].NroDespacho "
                                + "FROM[Despachos].[dbo].[Rensatix_LQA] "
                                + "inner join Despacho on Despacho.NroDespacho = Rensatix_LQA.NroDespacho "
                                + "where Rensatix_LQA.FechaTransferido is null and Despacho.TipoImpoExpo in ('E','I') "
                                + "and FechaOficializacion >= DATEADD(MONTH,-1,GETDATE()) "
                                + "and Despacho.CuitDespachante = @CuitDespachante",
                                new { CuitDespachante = cuitDespachante })
                                .ToList());
                    }
                    else if (cuitDespachante == "27333333334" || cuitDespachante == "30444444445")
                    {
                        despachos.AddRange(db.Query<string>(""
                                + "SELECT distinct top 500 [Rensatix_LQA].NroDespacho "
                                + "FROM[Despachos].[dbo].[Rensatix_LQA] "
                                + "inner join Despacho on Despacho.NroDespacho = Rensatix_LQA.NroDespacho "
                                + "where Rensatix_LQA.FechaTransferido is null and Despacho.TipoImpoExpo in ('E','I') "
                                + "and FechaOficializacion >= DATEADD(MONTH,-1,GETDATE()) "
                                + "and Despacho.CuitDespachante = @CuitDespachante",
                                new { CuitDespachante = cuitDespachante })
                                .ToList());
                    }
                    else if (cuitDespachante == "20555555556" || cuitDespachante == "20555555564" || cuitDespachante == "20555555572" || cuitDespachante == "23555555557")
                    {
                        // These four CUITs are further limited to dispatches whose CuitImpoExpo
                        // equals the fixed value in the query.
                        despachos.AddRange(db.Query<string>(""
                                + "SELECT distinct top 500 [Rensatix_LQA].NroDespacho "
                                + "FROM[Despachos].[dbo].[Rensatix_LQA] "
                                + "inner join Despacho on Despacho.NroDespacho = Rensatix_LQA.NroDespacho "
                                + "where Rensatix_LQA.FechaTransferido is null and Despacho.TipoImpoExpo in ('E','I') "
                                + "and FechaOficializacion >= DATEADD(MONTH,-1,GETDATE()) "
                                + "and Despacho.CuitImpoExpo ='30666666667' "
                                + "and Despacho.CuitDespachante = @CuitDespachante",
                                new { CuitDespachante = cuitDespachante })
                                .ToList());
                    }
                    else
                    {
                        // Any CUIT not listed above gets 'E' or 'I' dispatches made official
                        // within the last month, with no importer filter.
                        despachos.AddRange(db.Query<string>(""
                            + "SELECT distinct top 500 [Rensatix_LQA].NroDespacho "
                            + "FROM[Despachos].[dbo].[Rensatix_LQA] "
                            + "inner join Despacho on Despacho.NroDespacho = Rensatix_LQA.NroDespacho "
                            + "where Rensatix_LQA.FechaTransferido is null and Despacho.TipoImpoExpo in ('E','I') "
                            + "and FechaOficializacion >= DATEADD(MONTH,-1,GETDATE()) "
                            + "and Despacho.CuitDespachante = @CuitDespachante",
                                new { CuitDespachante = cuitDespachante })
                                .ToList());
                    }  


                }

                // This count is the total across all CUITs and is logged before any dispatch is
                // processed.
                LogsUtils.Loguear("Hay " + despachos.Count + " pendientes a procesar en Rensatix_LQA", TipoLogEnum.INFO);


                foreach (var NroDespacho in despachos)
                {
                    if (Despacho_Caratula.DespachoDA.Existe(NroDespacho))
                    {
                        // Only untransferred lines are read. DISTINCT includes ID, so it removes
                        // only rows that match in every column.
                        List<Rensatix_LQA> L = db.Query<Rensatix_LQA>("select distinct ID,NroDespacho,NART,CLQATAX,CLQATYP,CLQAMOTGAR,MLQA,MLQABAS,QLQACOEFIC,MLQABOC from Rensatix_LQA " +                           
                           "where NroDespacho = @NroDespacho and FechaTransferido is null",
                           new { NroDespacho = NroDespacho }).ToList();


                        // All items of the dispatch are loaded once and reused for the item test
                        // on each line below.
                        List<Item> itemsDespacho = ItemDA.Seleccionar(NroDespacho);

                        // This counter is carried across the dispatch's lines. It advances after
                        // each insert and is reset from the existing line numbers when a concept
                        // is already present.
                        int nroLineaViaLiquidacion = 1;

                        foreach (Rensatix_LQA lQA in L)
                        {
                            // NART is parsed as an integer, so '0003' selects item 3. A NART that
                            // is not a number throws, and nothing here catches it, so the whole
                            // run stops.
                            List<Item> LItems = ItemDA.Seleccionar(lQA.NroDespacho, int.Parse(lQA.NART,System.Globalization.CultureInfo.InvariantCulture));

                            // Tax lines store the item number as the parsed integer turned back
                            // into a string, so '0003' becomes '3'.
                            List<Item_Liquidacion> LItemLiq = ItemLiquidacionDA.Seleccionar(lQA.NroDespacho, int.Parse(lQA.NART, System.Globalization.CultureInfo.InvariantCulture).ToString());

                            // If no item matches, the line is neither inserted nor stamped, so it
                            // stays pending for the next run.
                            if (LItems != null)
                            {
                                if (LItems.Count > 0)
                                {
                                    if (LItemLiq.Count > 0)
                                    {
                                        // A concept already present on the item is not inserted
                                        // again. That case only resets the counter in the else
                                        // branch.
                                        if (LItemLiq.FirstOrDefault(x => x.CodigoConcepto == lQA.CLQATAX) == null)
                                        {
                                            Item_Liquidacion R = new Item_Liquidacion();
                                            R.NroDespacho = lQA.NroDespacho;

                                            // The new line number comes after the highest existing
                                            // one, compared as integers: existing lines '2' and
                                            // '10' give '11'.
                                            var qObt = LItemLiq.OrderByDescending(x => Convert.ToInt32(x.NroLinea)).FirstOrDefault();
                                            if (qObt != null)
                                            {
                                                R.NroLinea = (Convert.ToInt32(qObt.NroLinea) + 1).ToString();
                                            }
                                            else
                                            {
                                                R.NroLinea = nroLineaViaLiquidacion.ToString();
                                            }


                                            // Amounts use '.' as the decimal separator. An
                                            // unparsable base, coefficient or amount throws and
                                            // ends the run, leaving this line and all later ones
                                            // pending.
                                            R.BaseImponible = float.Parse(lQA.MLQABAS, System.Globalization.CultureInfo.InvariantCulture);
                                            R.MotivoGarantia = null;

                                            R.CodigoConcepto = lQA.CLQATAX;
                                            R.Coeficiente = float.Parse(lQA.QLQACOEFIC, System.Globalization.CultureInfo.InvariantCulture);
                                            R.TipoObligacion = lQA.CLQATYP;
                                            R.MontoConcepto = float.Parse(lQA.MLQA, System.Globalization.CultureInfo.InvariantCulture);
                                            R.MotivoGarantia = lQA.CLQAMOTGAR;

                                            R.NroItem = int.Parse(lQA.NART).ToString();

                                            // If this check or the next one rejects the line,
                                            // nothing is inserted, but the line is still stamped
                                            // as transferred after these checks.
                                            if (itemsDespacho.Count >0)
                                            {
                                                // Insertion requires a NART other than '0000' and no
                                                // entry in itemsDespacho for this dispatch whose
                                                // NroItem equals the parsed item number.
                                                if(lQA.NART!="0000" &&  itemsDespacho.Where(x=> x.NroDespacho == lQA.NroDespacho && x.NroItem == int.Parse(lQA.NART, System.Globalization.CultureInfo.InvariantCulture).ToString()).ToList().Count == 0)
                                                {
                                                    // El registro LIQ tiene 0000 y si llega despues que el LQA no lo inserta como liquidacion y tambien debe generar el cambio en el detalle del item
                                                    ItemLiquidacionDA.Insertar(R);
                                                    // Only successful inserts advance the counter.
                                                    nroLineaViaLiquidacion++;
                                                    LogsUtils.Loguear("Cargado Concepto: "+ R.CodigoConcepto + " del Item: " + R.NroItem + " del Despacho: " + R.NroDespacho,TipoLogEnum.WARNING);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With the concept already present, the counter is set
                                            // from the existing line that sorts last by NroLinea,
                                            // then advanced by one.
                                            nroLineaViaLiquidacion = Convert.ToInt32(LItemLiq.OrderByDescending(x => x.NroLinea).FirstOrDefault().NroLinea);
                                            nroLineaViaLiquidacion++;
                                        }

                                        // The source line is stamped whether or not a row was
                                        // inserted, so a rejected line is not offered again.
                                        db.Query<Rensatix_LIT>("Update Rensatix_LQA set FechaTransferido = getdate() where ID = @ID", new { ID = lQA.ID });
                                    }
                                    else
                                    {
                                        // An item with no tax lines yet gets none from this path.
                                        // Its LQA line is still stamped, so it is not retried.
                                        db.Query<Rensatix_LIT>("Update Rensatix_LQA set FechaTransferido = getdate() where ID = @ID", new { ID = lQA.ID });
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

    }
}
