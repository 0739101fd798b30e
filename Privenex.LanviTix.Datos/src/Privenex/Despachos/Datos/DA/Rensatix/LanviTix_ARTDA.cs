/*
 * Saves one new LanviTix_ART row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_ARTDA
    {
        public static void Insertar(LanviTix_ART LanviTix_ART)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_ART.Add(LanviTix_ART);
                // Add only stages the entity, so nothing reaches the database until this call, and
                // any failure propagates to the caller.
                context.SaveChanges();
            }
        }
    }
}
