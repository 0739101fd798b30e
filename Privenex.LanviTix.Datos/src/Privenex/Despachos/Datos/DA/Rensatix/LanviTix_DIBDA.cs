/*
 * Saves one new LanviTix_DIB row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_DIBDA
    {
        public static void Insertar(LanviTix_DIB Rensatix_DIB)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_DIB.Add(Rensatix_DIB);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
