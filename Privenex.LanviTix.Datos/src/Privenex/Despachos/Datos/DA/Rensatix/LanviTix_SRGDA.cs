/*
 * Saves one new LanviTix_SRG row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_SRGDA
    {
        public static void Insertar(LanviTix_SRG Rensatix_SRG)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_SRG.Add(Rensatix_SRG);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
