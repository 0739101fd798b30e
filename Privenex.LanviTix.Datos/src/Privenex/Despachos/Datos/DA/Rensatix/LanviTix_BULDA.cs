/*
 * Saves one new LanviTix_BUL row through a short-lived context that is disposed after the write.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Datos;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class LanviTix_BULDA
    {
        public static void Insertar(LanviTix_BUL LanviTix_BUL)
        {
            using (var context = new LanviTixContext())
            {
                context.Rensatix_BUL.Add(LanviTix_BUL);
                // The staged insert is written here, and errors are not caught.
                context.SaveChanges();
            }
        }
    }
}
