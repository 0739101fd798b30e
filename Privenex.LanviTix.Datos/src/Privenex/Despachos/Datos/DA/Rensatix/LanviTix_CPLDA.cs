/*
 * Saves one new LanviTix_CPL row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_CPLDA
    {
        public static void Insertar(LanviTix_CPL Rensatix_CPL)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_CPL.Add(Rensatix_CPL);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
