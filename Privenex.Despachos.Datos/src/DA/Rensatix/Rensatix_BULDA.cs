/*
 * Stores one Rensatix_BUL row: a new DespachosContext adds it and saves it at once, with no
 * checks.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;


namespace Privenex.Despachos.Datos.DA.Rensatix
{
   public static class Rensatix_BULDA
    {
        public static void Insertar(Rensatix_BUL Rensatix_BUL)
        {
            using (DespachosContext db = new DespachosContext())
            {
                db.Rensatix_BUL.Add(Rensatix_BUL);
                db.SaveChanges();
            }
        }
    }
}
