/*
 * Adds one Rensatix_CCM row through its own short-lived DespachosContext and saves it immediately,
 * without checking what is already stored.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
   public static class Rensatix_CCMDA
    {
        public static void Insertar(Rensatix_CCM Rensatix_CCM)
        {
            using (DespachosContext db = new DespachosContext())
            {
                db.Rensatix_CCM.Add(Rensatix_CCM);
                db.SaveChanges();
            }
        }
    }
}
