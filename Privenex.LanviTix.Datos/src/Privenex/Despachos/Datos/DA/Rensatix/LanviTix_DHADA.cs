/*
 * Saves one new LanviTix_DHA row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_DHADA
    {
        public static void Insertar(LanviTix_DHA Rensatix_DHA)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_DHA.Add(Rensatix_DHA);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
