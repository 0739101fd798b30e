/*
 * Saves one new LanviTix_LIT row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_LITDA
    {
        public static void Insertar(LanviTix_LIT Rensatix_LIT)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_LIT.Add(Rensatix_LIT);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
