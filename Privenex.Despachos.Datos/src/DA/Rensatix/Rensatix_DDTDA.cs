/*
 * Moves raw Rensatix_DDT rows into Despacho records; Insertar only stores single raw rows.
 * ActualizarPendientes loads every row without FechaTransferido, finds the Despacho with the same
 * NroDespacho or creates one, and copies the row's codes, amounts, counts and dates onto it. Text
 * values are parsed field by field. Some failures block saving, while others are ignored or only
 * logged. One DespachosContext serves the whole run, and SaveChanges is called once per row.
 */
using System;
using System.Linq;
using Privenex.Despachos.Modelo.Model.Rensatix;
using System.Data.Entity;
using Privenex.Despachos.Modelo.Model.Despacho;



namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class Rensatix_DDTDA
    {
        public static void Insertar(Rensatix_DDT Rensatix_DDT)
        {
            using (DespachosContext db = new DespachosContext())
            {
                db.Rensatix_DDT.Add(Rensatix_DDT);
                db.SaveChanges();
            }
        }

        public static void ActualizarPendientes()
        {
            using (DespachosContext db = new DespachosContext())
            {
                // All pending rows are loaded first. Rows sharing a dispatch number are applied in
                // turn, so a later clean row overwrites fields written by an earlier one.
                var Rensatix_DDTs = db.Rensatix_DDT.Where(M => M.FechaTransferido == null).ToList();
                foreach (var Rensatix_DDT in Rensatix_DDTs)
                {
                    // Set by failures of the FOB, freight, insurance, sale-date, tax-base and
                    // package parses. When set, nothing for this row is saved and it stays pending
                    // for the next run.
                    bool problem = false;
                    var despacho = db.Despacho.Where(D => D.NroDespacho == Rensatix_DDT.NroDespacho).FirstOrDefault();
                    bool nuevo = false;
                    // A new entity is only added to the context if the row turns out to have no
                    // problem.
                    if (despacho == null)
                    {
                        despacho = new Despacho();
                        nuevo = true;
                    }
                    else
                    {
                        nuevo = false;
                    }

                    // Plain string fields are overwritten on every run, even with null or empty
                    // raw values, unlike EstadoDeclaracion and NombreImpoExpo below.
                    despacho.NroDespacho = Rensatix_DDT.NroDespacho;
                    despacho.CuitImpoExpo = Rensatix_DDT.NDDTIMMIOE;
                    despacho.CuitDespachante = Rensatix_DDT.CDDTAGR;
                    despacho.Destinacion = Rensatix_DDT.ISTA;
                    despacho.CodigoAduana = Rensatix_DDT.CDDTBUR;
                    despacho.DivisaFOB = Rensatix_DDT.CDDTDEVFOB;
                    // Each amount follows one pattern: null or blank text keeps the current value,
                    // and text that float.Parse accepts under the current culture replaces it.
                    // Anything else sets problem, so "abc" blocks the row while "  " leaves
                    // MontoFOB as it was.
                    try
                    {
                        if (Rensatix_DDT.MDDTFOB != null)
                        {
                            if (Rensatix_DDT.MDDTFOB.Trim() != "")
                            {
                                despacho.MontoFOB = float.Parse(Rensatix_DDT.MDDTFOB);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        problem = true;
                    }

                    despacho.DivisaFlete = Rensatix_DDT.CDDTDEVFLE;
                    try
                    {
                        if (Rensatix_DDT.MDDTFLE != null)
                        {
                            if (Rensatix_DDT.MDDTFLE.Trim() != "")
                            {
                                despacho.MontoFlete = float.Parse(Rensatix_DDT.MDDTFLE);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        problem = true;
                    }

                    despacho.DivisaSeguro = Rensatix_DDT.CDDTDEVASS;
                    try
                    {
                        if (Rensatix_DDT.MDDTASS != null)
                        {
                            if (Rensatix_DDT.MDDTASS.Trim() != "")
                            {
                                despacho.MontoSeguro = float.Parse(Rensatix_DDT.MDDTASS);
                            }
                        }

                    }
                    catch (Exception)
                    {
                        problem = true;
                    }

                    despacho.CodigoPaisOrigenDestino = Rensatix_DDT.CDDTPAIDST;
                    despacho.CodigoAduanaOrigenDestino = Rensatix_DDT.CDDTBURDST;
                    despacho.MotivoDestinacionSuspensiva = Rensatix_DDT.CDDTMOT;
                    // The one parse whose failure is ignored: the authorised days stay unchanged
                    // and problem is not set.
                    try
                    {
                        if (Rensatix_DDT.QDDTREGSUS != null)
                        {
                            if (Rensatix_DDT.QDDTREGSUS.Trim() != "")
                            {
                                despacho.CantidadDiasAutorizadosDestinacionSuspensiva = int.Parse(Rensatix_DDT.QDDTREGSUS);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    despacho.NroDespacho = Rensatix_DDT.NroDespacho;
                    despacho.CodigoDeposito = Rensatix_DDT.CDDTDEP;
                    try
                    {
                        if (Rensatix_DDT.DDDTDJV != null)
                        {
                            if (Rensatix_DDT.DDDTDJV.Trim() != "")
                            {
                                // DateTime.Parse follows the current culture's formats. Failure
                                // sets problem, unlike the two split-based dates.
                                despacho.FechaCierreVenta = DateTime.Parse(Rensatix_DDT.DDDTDJV);
                            }
                        }

                    }
                    catch (Exception)
                    {
                        problem = true;
                    }

                    despacho.CondicionVenta = Rensatix_DDT.CDDTINCOTE;
                    despacho.CodigoTipoProcedimiento = Rensatix_DDT.CDDTPRD;
                    try
                    {
                        // Parts are read as day, month and year. With any other part count
                        // FechaArribo keeps its value. A null text or a bad number is caught and
                        // logged with the row ID, and does not block saving.
                        var temp = Rensatix_DDT.DDDTARVTRN.Split('/');
                        if (temp.Count() == 3)
                        {
                            despacho.FechaArribo = new DateTime(int.Parse(temp[2]), int.Parse(temp[1]), int.Parse(temp[0]));
                        }
                    }
                    catch (Exception ex)
                    {
                        GarneRen.General.LogsUtils.Loguear("Rensatix_DDT.ID" + Rensatix_DDT.ID.ToString(), GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Info);
                        GarneRen.General.LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, ex.ToString());
                    }

                    try
                    {
                        if (Rensatix_DDT.MDDTBASIMP != null)
                        {
                            if (Rensatix_DDT.MDDTBASIMP.Trim() != "")
                            {
                                despacho.BaseImponible = float.Parse(Rensatix_DDT.MDDTBASIMP);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        problem = true;
                    }

                    // Filled only when blank, so the state already on an existing dispatch is
                    // kept.
                    if (despacho.EstadoDeclaracion == null || despacho.EstadoDeclaracion.Trim() == "")
                    {
                        despacho.EstadoDeclaracion = Rensatix_DDT.CDDTETA;
                    }
                    despacho.NroRegManifiesto = Rensatix_DDT.IDSO;
                    despacho.DocumentoTransporte = Rensatix_DDT.ITIT;
                    despacho.CompradorVendedor = Rensatix_DDT.LDDTNOMFOD;

                    // Same fill-only-when-blank rule as EstadoDeclaracion.
                    if (despacho.NombreImpoExpo == null || despacho.NombreImpoExpo.Trim() == "")
                    {
                        despacho.NombreImpoExpo = Rensatix_DDT.LDDTNOMIOE;
                    }

                    try
                    {
                        if (Rensatix_DDT.QDDTBULTOS != null)
                        {
                            if (Rensatix_DDT.QDDTBULTOS.Trim() != "")
                            {
                                despacho.CantidadBultos = float.Parse(Rensatix_DDT.QDDTBULTOS);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        problem = true;
                    }

                    despacho.AgenteTransporte = Rensatix_DDT.CDDTTRANSP;
                    despacho.MedioTransporte = Rensatix_DDT.CDDTMDETRN;
                    despacho.MarcaBultos = Rensatix_DDT.CDDTMRQNUM;
                    despacho.Transporte = Rensatix_DDT.NDDTIMMTRN;
                    despacho.InscriptoIva = Rensatix_DDT.CDDTIVA;

                    // When the trimmed CuitImpoExpo equals this literal, NroReferenciaInterna also
                    // receives CDDTMRQNUM, the value just copied to MarcaBultos. Other dispatches
                    // keep their reference.
                    if (despacho.CuitImpoExpo != null)
                    {
                        if (despacho.CuitImpoExpo.Trim() == "33679139369")
                        {
                            despacho.NroReferenciaInterna = Rensatix_DDT.CDDTMRQNUM;
                        }
                    }

                    try
                    {
                        if (Rensatix_DDT.DDDTOFICIA != null)
                        {
                            if (Rensatix_DDT.DDDTOFICIA.Trim() != "")
                            {
                                // Unlike the arrival date, the part count is not checked. Fewer
                                // than three parts throw, which is logged and leaves
                                // FechaOficializacion unchanged without setting problem.
                                var cosas = Rensatix_DDT.DDDTOFICIA.Split('/');
                                despacho.FechaOficializacion = new DateTime(int.Parse(cosas[2]), int.Parse(cosas[1]), int.Parse(cosas[0]));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GarneRen.General.LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, ex.ToString());
                    }

                    // The dispatch change and the FechaTransferido stamp go to the database in one
                    // SaveChanges call, which Entity Framework runs in a transaction.
                    if (!problem)
                    {
                        if (nuevo)
                        {
                            db.Despacho.Add(despacho);
                        }
                        else
                        {
                            // Marks every property of the tracked entity for update, not only the
                            // changed ones.
                            db.Entry(despacho).State = EntityState.Modified;
                        }


                        // The application's local clock is used, and the stamp drops the row from
                        // the pending query of later runs.
                        Rensatix_DDT.FechaTransferido = DateTime.Now;
                        db.Entry(Rensatix_DDT).State = EntityState.Modified;
                        db.SaveChanges();
                    }

                }

            }
        }
    }
}
