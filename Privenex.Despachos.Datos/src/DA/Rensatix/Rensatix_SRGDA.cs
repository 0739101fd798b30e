/*
 * Adds one Rensatix_SRG entity through a new DespachosContext and saves it at once, with no check
 * for an existing record.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;
using System.Data.Entity;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class Rensatix_SRGDA
    {
        public static void Insertar(Modelo.Model.Rensatix.Rensatix_SRG Rensatix_SRG)
        {
            using (var dc = new DespachosContext())
            {
                dc.Rensatix_SRG.Add(Rensatix_SRG);
                dc.SaveChanges();
            }
        }
    }
}
