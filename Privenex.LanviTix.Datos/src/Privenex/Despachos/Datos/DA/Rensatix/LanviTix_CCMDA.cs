/*
 * Saves one new LanviTix_CCM row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_CCMDA
    {
        public static void Insertar(LanviTix_CCM Rensatix_CCM)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_CCM.Add(Rensatix_CCM);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
