/*
 * Stores raw Rensatix_LIT lines and regenerates dispatch settlements from them.
 * ActualizarPendientes selects dispatches that still have untransferred lines and deletes each
 * one's Despacho_Liquidacion. It then inserts one settlement row per line whose amount parses and
 * stamps that source line as transferred. Lines with bad amounts stay pending, so the dispatch is
 * picked up again and rebuilt in full on a later run.
 */
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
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
    /// Data access for Rensatix_LIT settlement lines: storing raw records and rebuilding each
    /// dispatch's Despacho_Liquidacion from them.
    /// </summary>
    public static class Rensatix_LITDA
    {
        public static void Insertar(Rensatix_LIT Rensatix_LIT)
        {
            using (var db = new DespachosContext())
            {
                db.Rensatix_LIT.Add(Rensatix_LIT);
                db.SaveChanges();
            }
        }


        public static void ActualizarPendientes()
        {
            using (var db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // ACTUALIZAR LIQUI

                List<string> despachos = db.Query<string>("select distinct NroDespacho from Rensatix_LIT where FechaTransferido is null order by nroDespacho desc").Where(x => DespachoDA.Existe(x)).Take(1000).ToList();

                foreach (var NroDespacho in despachos)
                {
                    if (DespachoDA.Existe(NroDespacho))
                    {
                        // All of the dispatch's lines are read, including lines stamped in earlier
                        // runs, because the settlement below is rebuilt from scratch.
                        List<Rensatix_LIT> L = db.Query<Rensatix_LIT>("Select * from Rensatix_LIT where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho }).ToList();

                        // Deleting first keeps a rerun from duplicating settlement rows for the
                        // same dispatch.
                        DespachoLiquidacionDA.Eliminar(NroDespacho);

                        // n advances only after a successful insert, so skipped lines leave no
                        // gaps. For example, lines A, B with an unparsable amount, and C become
                        // rows 1 and 2.
                        int n = 1;
                        foreach (var item in L)
                        {
                            Despacho_Liquidacion d = new Despacho_Liquidacion();
                            d.NroDespacho = item.NroDespacho;
                            d.CodigoConcepto = item.CLITTAX;
                            d.NroLinea = n.ToString();
                            d.TipoObligacion = item.CLITTYP;
                            // Rensatix amounts use '.' as the decimal separator. An unparsable amount
                            // is logged and its line is neither inserted nor marked transferred, so it
                            // stays pending for the next run.
                            try
                            {
                                d.MontoConcepto = float.Parse(item.MLIT, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                LogsUtils.Loguear("Monto de liquidación no válido: " + item.MLIT + " del Despacho: " + item.NroDespacho, TipoLogEnum.Error, ex.ToString());
                                continue;
                            }
                            d.MotivoGarantia = item.CLITMOT;
                            d.FechaVencimientoMotivo = item.DLITVEN;
                            DespachoLiquidacionDA.Insertar(d);

                            // Each source line is stamped right after its own insert, so an
                            // exception on a later line still leaves the earlier lines marked.
                            db.Query<Rensatix_LIT>("Update Rensatix_LIT set FechaTransferido = getdate() where ID = @ID", new { ID = item.ID });

                            n++;
                        }

                        // Sums the 'P' type amounts that parse (the others stay pending). A value
                        // such as ".5" is first prefixed to "0.5".
                        List<string> totalLiquidacion = L.Where(x => x.CLITTYP.Trim().ToUpper() == "P" && float.TryParse(x.MLIT, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out _)).Select(x => x.MLIT).ToList();

                        float totalLiq = 0;

                        foreach (var item in totalLiquidacion)
                        {
                            string d = item;

                            // Values here already passed TryParse, so they are not empty and the
                            // one-character Substring cannot throw.
                            if (item.Substring(0, 1) == ".")
                            {
                                d = "0" + item;
                            }

                            totalLiq += float.Parse(d, System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                }

            }
        }

    }
}
