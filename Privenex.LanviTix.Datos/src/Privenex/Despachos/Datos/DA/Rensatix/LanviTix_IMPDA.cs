/*
 * Saves one new LanviTix_IMP row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_IMPDA
    {
        public static void Insertar(LanviTix_IMP Rensatix_IMP)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_IMP.Add(Rensatix_IMP);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
