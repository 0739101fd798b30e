/*
 * Saves one new LanviTix_DDT row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_DDTDA
    {
        public static void Insertar(LanviTix_DDT Rensatix_DDT)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_DDT.Add(Rensatix_DDT);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
