/*
 * Saves one new LanviTix_CIB row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_CIBDA
    {
        public static void Insertar(LanviTix_CIB Rensatix_CIB)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_CIB.Add(Rensatix_CIB);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
