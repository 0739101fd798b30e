/*
 * Adds one Rensatix_SBT entity through a new DespachosContext and saves it at once, with no check
 * for an existing record.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;
using System.Data.Entity;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class Rensatix_SBTDA
    {
        public static void Insertar(Modelo.Model.Rensatix.Rensatix_SBT Rensatix_SBT)
        {
            using (var dc = new DespachosContext())
            {
                dc.Rensatix_SBT.Add(Rensatix_SBT);
                dc.SaveChanges();
            }
        }
    }
}
