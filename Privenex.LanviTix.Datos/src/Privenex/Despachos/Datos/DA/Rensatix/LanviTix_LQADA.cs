/*
 * Saves one new LanviTix_LQA row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_LQADA
    {
        public static void Insertar(LanviTix_LQA Rensatix_LQA)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_LQA.Add(Rensatix_LQA);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
