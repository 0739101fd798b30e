/*
 * Saves one new LanviTix_DCN row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_DCNDA
    {
        public static void Insertar(LanviTix_DCN Rensatix_DCN)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_DCN.Add(Rensatix_DCN);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
