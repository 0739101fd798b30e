/*
 * Saves one new LanviTix_DVD row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_DVDDA
    {
        public static void Insertar(LanviTix_DVD Rensatix_DVD)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_DVD.Add(Rensatix_DVD);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
