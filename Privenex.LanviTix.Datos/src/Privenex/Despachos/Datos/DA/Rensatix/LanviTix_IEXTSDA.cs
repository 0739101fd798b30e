/*
 * Inserts a LanviTix_IEXTS record, or overwrites the stored one when a row with the same trimmed
 * OFIC already exists, all within one short-lived context.
 */
using System;
using System.Linq;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_IEXTSDA
    {
        public static void Insertar(LanviTix_IEXTS Rensatix_IEXTS)
        {
            using (var context = new LanviTixContext())
            {
                // Both sides are trimmed before comparing, so an OFIC of "A1 " matches a stored
                // "A1" and leads to an update, not an insert.
                if (!context.Rensatix_IEXTS.Any(M => M.OFIC.Trim() == Rensatix_IEXTS.OFIC.Trim()))
                {
                    context.Rensatix_IEXTS.Add(Rensatix_IEXTS);
                    context.SaveChanges();
                }
                else
                {
                    context.Rensatix_IEXTS.Attach(Rensatix_IEXTS);
                    // Marking the entity Modified makes SaveChanges update every mapped column,
                    // and the row it targets is found by the entity's key values, not by OFIC.
                    context.Entry(Rensatix_IEXTS).State = System.Data.Entity.EntityState.Modified;
                    context.SaveChanges();
                }
            }
        }
    }
}
