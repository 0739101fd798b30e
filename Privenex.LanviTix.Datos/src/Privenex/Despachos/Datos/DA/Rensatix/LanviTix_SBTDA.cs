/*
 * Saves one new LanviTix_SBT row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_SBTDA
    {
        public static void Insertar(LanviTix_SBT Rensatix_SBT)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_SBT.Add(Rensatix_SBT);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
