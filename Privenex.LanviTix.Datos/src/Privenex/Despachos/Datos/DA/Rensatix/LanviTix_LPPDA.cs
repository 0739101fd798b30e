/*
 * Saves one new LanviTix_LPP row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_LPPDA
    {
        public static void Insertar(LanviTix_LPP Rensatix_LPP)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_LPP.Add(Rensatix_LPP);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
