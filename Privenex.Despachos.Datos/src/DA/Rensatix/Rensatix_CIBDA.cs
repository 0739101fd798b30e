/*
 * Saves a single Rensatix_CIB row with one Add and SaveChanges on a new DespachosContext, disposed
 * right after.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
   public static class Rensatix_CIBDA
    {
        public static void Insertar(Rensatix_CIB Rensatix_CIB)
        {
            using (DespachosContext db = new DespachosContext())
            {
                db.Rensatix_CIB.Add(Rensatix_CIB);
                db.SaveChanges();
            }
        }
    }
}
