/*
 * Persists Rensatix_IEXTS records through the EF DespachosContext and later copies their data onto
 * matching Despacho rows. Insertar adds a record, or overwrites it when one with the same trimmed
 * OFIC already exists. SeleccionarPendienteTransferir and ActualizarPendientes both treat a record
 * as pending while its FechaTransferido is null. ActualizarPendientes stamps FechaTransferido once
 * a record has been applied, and records with no matching Despacho stay pending for the next call.
 * Each method opens and disposes its own context, so no entity stays tracked between calls.
 */
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using Privenex.Despachos.Modelo.Model.Rensatix;
using Privenex.Despachos.Modelo.Model.Despacho;
using System;
using GarneRen.General.Entidades.Login;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class Rensatix_IEXTSDA
    {
        /// <summary>
        /// Inserta cuando recibe un despacho, si ya existe updatea el registro
        /// </summary>
        /// <param name="Rensatix_IEXTS"></param>
        public static void Insertar(Modelo.Model.Rensatix.Rensatix_IEXTS Rensatix_IEXTS)
        {
            using (var dc = new DespachosContext())
            {
                // The existence check trims OFIC on both sides, so stored values that differ only
                // in surrounding spaces count as the same record.
                if (!dc.Rensatix_IEXTS.Any(M => M.OFIC.Trim() == Rensatix_IEXTS.OFIC.Trim()))
                {
                    dc.Rensatix_IEXTS.Add(Rensatix_IEXTS);
                    dc.SaveChanges();
                }
                else
                {
                    // Attach plus the Modified state writes every column of the passed entity over
                    // the stored row, blank values included. It finds that row by the entity's
                    // key, not by the OFIC match above.
                    dc.Rensatix_IEXTS.Attach(Rensatix_IEXTS);
                    dc.Entry(Rensatix_IEXTS).State = EntityState.Modified;
                    dc.SaveChanges();
                }
            }
        }

        public static List<Modelo.Model.Rensatix.Rensatix_IEXTS> SeleccionarPendienteTransferir()
        {
            using (var dc = new DespachosContext())
            {
                return dc.Rensatix_IEXTS.Where(M => M.FechaTransferido == null).ToList();
            }
        }

        public static void ActualizarPendientes(List<UtilidadesDespachante> Despachantes,List<UtilidadesImportadorExportador> ImportadoresExportadores)
        {
            using (var dc = new DespachosContext())
            {
                var IEXTSSinTransferencia = dc.Rensatix_IEXTS.Where(M => M.FechaTransferido == null).ToList();


                foreach (var IEXTS in IEXTSSinTransferencia)
                {
                    // Matches NroDespacho to OFIC exactly, without the trimming used in Insertar;
                    // a record with no match is left untouched and stays pending.
                    var Despacho = dc.Despacho.Where(D => D.NroDespacho == IEXTS.OFIC).FirstOrDefault();
                    if (Despacho != null)
                    {
                        // Each source field overwrites its Despacho field only when it holds
                        // non-blank text, so empty values never erase data already on the
                        // Despacho.
                        if (IEXTS.REF != null && IEXTS.REF.Trim() != "")
                        {
                            Despacho.NroReferenciaInterna = IEXTS.REF;
                        }
                        if (IEXTS.IEXT != null && IEXTS.IEXT.Trim() != "")
                        {
                            Despacho.IdentificadorPropio = IEXTS.IEXT;
                        }
                        if (IEXTS.CDDTAGR != null && IEXTS.CDDTAGR.Trim() != "")
                        {
                            Despacho.CuitDespachante = IEXTS.CDDTAGR;
                        }
                        if (IEXTS.NDDTIMMIOE != null && IEXTS.NDDTIMMIOE.Trim() != "")
                        {
                            Despacho.CuitImpoExpo = IEXTS.NDDTIMMIOE;
                        }
                        if (IEXTS.USR != null && IEXTS.USR.Trim() != "")
                        {
                            Despacho.Usuario = IEXTS.USR;
                        }

                        // Names are looked up by trimmed CUIT in the caller's lists; a null list
                        // or a CUIT missing from it leaves the stored name as it was.
                        if (Despacho.CuitDespachante != null && Despachantes != null)
                        {
                            var UDespachante = Despachantes.Where(D => D.CUIT.Trim() ==Despacho.CuitDespachante.Trim()).FirstOrDefault();
                            if (UDespachante != null)
                            {
                                Despacho.DescripcionDespachante = UDespachante.Nombre;
                            }
                        }

                        if (Despacho.CuitImpoExpo != null && ImportadoresExportadores != null)
                        {
                            var UImpoExpo = ImportadoresExportadores.Where(IE => IE.CUIT.Trim() == Despacho.CuitImpoExpo.Trim()).FirstOrDefault();
                            if (UImpoExpo != null)
                            {
                                Despacho.NombreImpoExpo = UImpoExpo.Nombre;
                            }

                        }

                        //FORMAT DD/MM/YYYY -> 02/05/2018 16:37:57
                        try
                        {
                            // The date is parsed only when the Despacho has none yet. Positions
                            // 0-9 give day/month/year split on '/', and positions 11-18 give
                            // hours:minutes:seconds split on ':'. Text that is too short or not
                            // numeric throws, and the empty catch leaves the date null while the
                            // record is still marked transferred below.
                            if (Despacho.FechaOficializacion == null && IEXTS.FOFIC != null && IEXTS.FOFIC.Trim() != "")
                            {
                                string FechaDDMMYYYY = IEXTS.FOFIC.Substring(0, 10);
                                string HoraHHmmSS = IEXTS.FOFIC.Substring(11, 8);
                                var FechaDDMMYYYYSplitted = FechaDDMMYYYY.Split('/');
                                var HoraHHmmSSSplitted = HoraHHmmSS.Split(':');
                                Despacho.FechaOficializacion = new DateTime(int.Parse(FechaDDMMYYYYSplitted[2]), int.Parse(FechaDDMMYYYYSplitted[1]), int.Parse(FechaDDMMYYYYSplitted[0]), int.Parse(HoraHHmmSSSplitted[0]), int.Parse(HoraHHmmSSSplitted[1]), int.Parse(HoraHHmmSSSplitted[2]));

                            }
                        }
                        catch (Exception)
                        {

                        }


                        // Only records matched to a Despacho get FechaTransferido, in local time.
                        dc.Entry(Despacho).State = EntityState.Modified;
                        IEXTS.FechaTransferido = DateTime.Now;
                        dc.Entry(IEXTS).State = EntityState.Modified;
                        
                    }

                }

                // A single SaveChanges after the loop commits all matched records together; if it
                // throws, none of them is marked transferred.
                dc.SaveChanges();
            }
        }


    }
}
