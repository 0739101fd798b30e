/*
 * Keeps one current MOA query record per dispatcher CUIT and query type in ConsultasMOA through an
 * Entity Framework DespachosContext. Every call to Insertar also adds a row to
 * HistorialConsultaMOA. Seleccionar filters the records, Insertar upserts and then logs the call,
 * and Actualizar overwrites a record by its key. Each method creates and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Datos.DA
{
    public static class ConsultaMOADA
    {
        /// <summary>
        /// Each filter left null is skipped, so a call with no arguments returns all rows.
        /// </summary>
        public static List<ConsultaMOA> Seleccionar(DateTime? FechaInicio = null, DateTime? FechaFin = null,
            int? TipoConsultaMOAID = null, string CuitDespachante = null)
        {
            using (var db = new DespachosContext())
            {
                // Only the year and month of each bound are kept, so the date filters match by
                // calendar month: a FechaInicio on the 15th matches stored start dates on any day
                // of that month and year.
                int? AñoInicio = null;
                int? MesInicio = null;
                if (FechaInicio != null)
                {
                    AñoInicio = FechaInicio.Value.Year;
                    MesInicio = FechaInicio.Value.Month;
                }

                int? AñoFin = null;
                int? MesFin = null;
                if (FechaFin != null)
                {
                    AñoFin = FechaFin.Value.Year;
                    MesFin = FechaFin.Value.Month;
                }

                return db.ConsultasMOA.Where(C =>
                    (FechaInicio == null || (AñoInicio == C.FechaInicio.Year && MesInicio == C.FechaInicio.Month)) &&
                    (FechaFin == null || (AñoFin == C.FechaFin.Year && MesFin == C.FechaFin.Month)) &&
                    (TipoConsultaMOAID == null || C.TipoConsultaMOAID == TipoConsultaMOAID) &&
                    (CuitDespachante == null || C.CuitDespachante == CuitDespachante)
                ).ToList();
            }
        }

        public static void Insertar(ConsultaMOA ConsultaMOA)
        {

            using (var db = new DespachosContext())
            {
                // The CUIT and type pair acts as the key of the upsert.
                var ConsultaMOABase = db.ConsultasMOA.Where(C => C.CuitDespachante == ConsultaMOA.CuitDespachante
                    && C.TipoConsultaMOAID == ConsultaMOA.TipoConsultaMOAID).FirstOrDefault();

                // When no record exists, the passed object itself is added and saved.
                if (ConsultaMOABase == null)
                {
                    db.ConsultasMOA.Add(ConsultaMOA);
                    db.SaveChanges();
                }
                else
                {
                    // Otherwise only the CUIT and the three dates are copied onto the stored row.
                    // The passed object is not attached, so other fields it holds are not saved.
                    ConsultaMOABase.CuitDespachante = ConsultaMOA.CuitDespachante;
                    ConsultaMOABase.FechaConsulta = ConsultaMOA.FechaConsulta;
                    ConsultaMOABase.FechaFin = ConsultaMOA.FechaFin;
                    ConsultaMOABase.FechaInicio = ConsultaMOA.FechaInicio;

                    db.Entry(ConsultaMOABase).State =
                        System.Data.Entity.EntityState.Modified;
                    db.SaveChanges();
                }

                // A history row is written on both branches, after the upsert's save, from the
                // caller's values.
                var Historial = new HistorialConsultaMOA();
                Historial.CuitDespachante = ConsultaMOA.CuitDespachante;
                Historial.FechaConsulta = ConsultaMOA.FechaConsulta;
                Historial.FechaConsultaFin = ConsultaMOA.FechaFin;
                Historial.FechaConsultaInicio = ConsultaMOA.FechaInicio;
                Historial.TipoConsultaMOAID = ConsultaMOA.TipoConsultaMOAID;
                db.HistorialConsultaMOA.Add(Historial);
                db.SaveChanges();
            }
        }

        public static void Actualizar(ConsultaMOA ConsultaMOA)
        {
            using (var db = new DespachosContext())
            {
                // Attaching and marking the entity Modified makes SaveChanges update every mapped
                // column from the passed object by its key, without reading the row first.
                db.ConsultasMOA.Attach(ConsultaMOA);
                db.Entry(ConsultaMOA).State =
                    System.Data.Entity.EntityState.Modified;
                db.SaveChanges();
            }
        }
    }
}
